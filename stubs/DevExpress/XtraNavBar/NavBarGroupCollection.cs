// Stand-in for the DevExpress WinForms controls: the groups of a navigation bar.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar;

public class NavBarGroupCollection : Collection<NavBarGroup>
{
    private readonly NavBarControl owner;

    internal NavBarGroupCollection(NavBarControl owner)
    {
        this.owner = owner;
    }

    protected override void InsertItem(int index, NavBarGroup item)
    {
        base.InsertItem(index, item);
        item.Owner = owner;
        foreach (var link in item.ItemLinks)
        {
            link.Item.Owner = owner;
        }
        owner.RequestLayout();
    }

    protected override void RemoveItem(int index)
    {
        this[index].Owner = null;
        base.RemoveItem(index);
        owner.RequestLayout();
    }

    protected override void ClearItems()
    {
        foreach (var group in this)
        {
            group.Owner = null;
        }
        base.ClearItems();
        owner.RequestLayout();
    }
}
