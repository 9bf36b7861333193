// Stand-in for the DevExpress WinForms controls: display options of a grid view (read when painting).
namespace DevExpress.XtraGrid.Views.Grid;

public class GridOptionsView
{
    public bool ColumnAutoWidth { get; set; } = true;

    public bool EnableAppearanceOddRow { get; set; }

    public NewItemRowPosition NewItemRowPosition { get; set; } = NewItemRowPosition.None;

    public bool ShowGroupPanel { get; set; } = true;
}
