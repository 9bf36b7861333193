// Stand-in for the DevExpress WinForms controls: the item links of a navigation bar group.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar;

public class NavBarItemLinkCollection : Collection<NavBarItemLink>
{
    private readonly NavBarGroup group;

    internal NavBarItemLinkCollection(NavBarGroup group)
    {
        this.group = group;
    }

    public NavBarItemLink Add(NavBarItem item)
    {
        var link = new NavBarItemLink(item);
        Add(link);
        return link;
    }

    protected override void InsertItem(int index, NavBarItemLink item)
    {
        base.InsertItem(index, item);
        item.Group = group;
        if (group.Owner != null)
        {
            item.Item.Owner = group.Owner;
        }
        group.Owner?.RequestLayout();
    }

    protected override void RemoveItem(int index)
    {
        base.RemoveItem(index);
        group.Owner?.RequestLayout();
    }

    protected override void ClearItems()
    {
        base.ClearItems();
        group.Owner?.RequestLayout();
    }
}
