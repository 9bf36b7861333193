// Stand-in for the DevExpress WinForms controls: event arguments of the tab control.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab;

public class ClosePageButtonEventArgs : EventArgs
{
    public ClosePageButtonEventArgs(TabPage page)
    {
        Page = page;
    }

    public TabPage Page { get; }
}
