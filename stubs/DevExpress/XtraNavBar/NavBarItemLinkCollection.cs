// Stand-in for the DevExpress WinForms controls: the item links of a navigation bar group.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar;

public class NavBarItemLinkCollection : ObservableCollection<NavBarItemLink>
{
    public NavBarItemLink Add(NavBarItem item)
    {
        var link = new NavBarItemLink(item);
        Add(link);
        return link;
    }
}
