using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using Brarovo.UI.Common;
using Brarovo.UI.Editions;

namespace Brarovo.UI
{
    /// <summary>
    /// The main window's content: the navigation panel on the left, the tabs on the right.
    /// </summary>
    public class MainControl : XtraUserControl
    {
        public MainControl()
        {
            var tabs = new XtraTabControl { Dock = DockStyle.Fill };
            var navBar = new NavBarControl { Dock = DockStyle.Left, Width = 260 };
            Controls.Add(tabs);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(navBar);
            TabManager.INSTANCE.Init(tabs);
            NavigationPanel.Instance.Build(navBar, ChainPetroleumNavigationPanel.GetMenuGroups());
        }

        /// <summary>
        /// True in the chain's corporate view, false in the view of the current department.
        /// </summary>
        public bool IsCorporateMode { get; private set; } = true;

        /// <summary>
        /// Switches between the chain's corporate view and the current department, and applies the
        /// navigation panel's visibility again.
        /// </summary>
        public void ChangeCurrentChainMode()
        {
            IsCorporateMode = !IsCorporateMode;
            NavigationPanel.Instance.ApplyVisibility();
            ((MainForm)ParentForm)?.UpdateCaption();
        }
    }
}
