// Stand-in for the DevExpress WinForms controls: context menu options of a grid view.
namespace DevExpress.XtraGrid.Views.Grid;

public class GridOptionsMenu
{
    public bool EnableColumnMenu { get; set; } = true;

    public bool EnableFooterMenu { get; set; } = true;

    public bool EnableGroupPanelMenu { get; set; } = true;
}
