// Stand-in for the DevExpress WinForms controls: the appearances used to paint a grid view.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid;

public class GridViewAppearances
{
    public AppearanceObject FocusedCell { get; } = new AppearanceObject();

    public AppearanceObject FocusedRow { get; } = new AppearanceObject();

    public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();

    public AppearanceObject HorzLine { get; } = new AppearanceObject();

    public AppearanceObject OddRow { get; } = new AppearanceObject();

    public AppearanceObject SelectedRow { get; } = new AppearanceObject();
}
