// Stand-in for the DevExpress WinForms controls: the views registered in a grid control.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid;

public class ViewCollection : Collection<BaseView>
{
    private readonly GridControl owner;

    internal ViewCollection(GridControl owner)
    {
        this.owner = owner;
    }

    public void AddRange(BaseView[] views)
    {
        foreach (var view in views)
        {
            Add(view);
        }
    }

    protected override void InsertItem(int index, BaseView item)
    {
        base.InsertItem(index, item);
        item.GridControl = owner;
    }
}
