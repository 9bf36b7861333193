// Stand-in for the DevExpress WinForms controls: behaviour options of a grid column.
namespace DevExpress.XtraGrid.Columns;

public class OptionsColumn
{
    public bool AllowMove { get; set; } = true;

    public bool AllowEdit { get; set; } = true;

    public bool ReadOnly { get; set; }
}
