// Stand-in for the DevExpress WinForms controls: the items of a navigation bar.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar;

public class NavBarItemCollection : Collection<NavBarItem>
{
}
