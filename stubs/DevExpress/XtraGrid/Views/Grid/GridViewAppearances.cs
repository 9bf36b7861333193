// Stand-in for the DevExpress WinForms controls: the appearances used to paint a grid view.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid;

public class GridViewAppearances
{
    public GridViewAppearances()
    {
        foreach (var appearance in new[] { FocusedCell, FocusedRow, HideSelectionRow, HorzLine, OddRow, SelectedRow })
        {
            appearance.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    internal event EventHandler Changed;

    public AppearanceObject FocusedCell { get; } = new AppearanceObject();

    public AppearanceObject FocusedRow { get; } = new AppearanceObject();

    public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();

    public AppearanceObject HorzLine { get; } = new AppearanceObject();

    public AppearanceObject OddRow { get; } = new AppearanceObject();

    public AppearanceObject SelectedRow { get; } = new AppearanceObject();
}
