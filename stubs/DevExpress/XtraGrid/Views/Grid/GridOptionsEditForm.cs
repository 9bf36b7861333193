// Stand-in for the DevExpress WinForms controls: edit form options of a grid view.
namespace DevExpress.XtraGrid.Views.Grid;

public class GridOptionsEditForm
{
    public int EditFormColumnCount { get; set; } = 3;
}
