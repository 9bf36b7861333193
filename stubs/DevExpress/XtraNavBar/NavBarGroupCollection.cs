// Stand-in for the DevExpress WinForms controls: the groups of a navigation bar.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar;

public class NavBarGroupCollection : ObservableCollection<NavBarGroup>
{
}
