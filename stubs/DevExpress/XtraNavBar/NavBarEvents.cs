// Stand-in for the DevExpress WinForms controls: event arguments and delegate of the navigation bar.
using System;

namespace DevExpress.XtraNavBar;

public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

public class NavBarLinkEventArgs : EventArgs
{
    public NavBarLinkEventArgs(NavBarItemLink link)
    {
        Link = link;
    }

    public NavBarItemLink Link { get; }
}
