// Stand-in for the DevExpress WinForms controls: an item placed under a navigation bar group.
namespace DevExpress.XtraNavBar;

public class NavBarItemLink
{
    internal NavBarItemLink(NavBarItem item)
    {
        Item = item;
    }

    public NavBarItem Item { get; }
}
