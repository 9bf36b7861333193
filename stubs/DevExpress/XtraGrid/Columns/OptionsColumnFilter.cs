// Stand-in for the DevExpress WinForms controls: filter options of a grid column.
namespace DevExpress.XtraGrid.Columns;

public class OptionsColumnFilter
{
    public bool AllowAutoFilter { get; set; } = true;

    public bool AllowFilter { get; set; } = true;
}
