// Stand-in for the DevExpress WinForms controls: the columns of a grid view.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns;

public class GridColumnCollection : Collection<GridColumn>
{
    private readonly ColumnView view;

    internal GridColumnCollection(ColumnView view)
    {
        this.view = view;
    }

    public void AddRange(GridColumn[] columns)
    {
        foreach (var column in columns)
        {
            Add(column);
        }
    }

    protected override void InsertItem(int index, GridColumn item)
    {
        base.InsertItem(index, item);
        item.View = view;
        view.LayoutChanged();
    }

    protected override void SetItem(int index, GridColumn item)
    {
        this[index].View = null;
        base.SetItem(index, item);
        item.View = view;
        view.LayoutChanged();
    }

    protected override void RemoveItem(int index)
    {
        var column = this[index];
        base.RemoveItem(index);
        column.View = null;
        view.OnColumnRemoved(column);
    }

    protected override void ClearItems()
    {
        var removed = new System.Collections.Generic.List<GridColumn>(this);
        base.ClearItems();
        foreach (var column in removed)
        {
            column.View = null;
            view.OnColumnRemoved(column);
        }
    }
}
