// Stand-in for the DevExpress WinForms controls: the items of a navigation bar.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar;

public class NavBarItemCollection : Collection<NavBarItem>
{
    private readonly NavBarControl owner;

    internal NavBarItemCollection(NavBarControl owner)
    {
        this.owner = owner;
    }

    protected override void InsertItem(int index, NavBarItem item)
    {
        base.InsertItem(index, item);
        item.Owner = owner;
    }
}
