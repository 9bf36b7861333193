// Stand-in for the DevExpress WinForms controls: customization options of a grid view.
namespace DevExpress.XtraGrid.Views.Grid;

public class GridOptionsCustomization
{
    public bool AllowColumnMoving { get; set; } = true;

    public bool AllowFilter { get; set; } = true;

    public bool AllowGroup { get; set; } = true;
}
