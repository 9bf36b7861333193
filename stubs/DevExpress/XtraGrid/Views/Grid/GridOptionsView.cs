// Stand-in for the DevExpress WinForms controls: display options of a grid view.
using System;

namespace DevExpress.XtraGrid.Views.Grid;

public class GridOptionsView
{
    private bool columnAutoWidth = true;
    private bool enableAppearanceOddRow;
    private NewItemRowPosition newItemRowPosition = NewItemRowPosition.None;
    private bool showGroupPanel = true;

    internal event EventHandler Changed;

    public bool ColumnAutoWidth
    {
        get => columnAutoWidth;
        set => Set(ref columnAutoWidth, value);
    }

    public bool EnableAppearanceOddRow
    {
        get => enableAppearanceOddRow;
        set => Set(ref enableAppearanceOddRow, value);
    }

    public NewItemRowPosition NewItemRowPosition
    {
        get => newItemRowPosition;
        set => Set(ref newItemRowPosition, value);
    }

    public bool ShowGroupPanel
    {
        get => showGroupPanel;
        set => Set(ref showGroupPanel, value);
    }

    private void Set<T>(ref T field, T value)
    {
        if (!Equals(field, value))
        {
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
