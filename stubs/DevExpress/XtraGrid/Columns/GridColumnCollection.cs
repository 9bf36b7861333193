// Stand-in for the DevExpress WinForms controls: the columns of a grid view.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Columns;

public class GridColumnCollection : ObservableCollection<GridColumn>
{
    public void AddRange(GridColumn[] columns)
    {
        foreach (var column in columns)
        {
            Add(column);
        }
    }
}
