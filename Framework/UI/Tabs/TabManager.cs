using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Opens and closes the pages of the main window's tabs.
    /// </summary>
    public class TabManager
    {
        public static readonly TabManager INSTANCE = new TabManager();

        private XtraTabControl tabControl;

        /// <summary>
        /// Takes the main window's tab control, whose pages it manages.
        /// </summary>
        public void Init(XtraTabControl control)
        {
            tabControl = control;
            tabControl.CloseButtonClick += (sender, args) => CloseTab((XtraTabPage)args.Page);
        }

        /// <summary>
        /// Opens the tab's page, or selects it when it is open already.
        /// </summary>
        public XtraTabPage OpenTab(BrarovoTabPage tab)
        {
            var page = GetTabById(tab.Id);
            if (page == null)
            {
                page = new XtraTabPage { Name = tab.Id, Text = tab.Caption, Image = tab.Image };
                var control = tab.CreateControl();
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                tabControl.TabPages.Add(page);
            }
            tabControl.SelectedTabPage = page;
            return page;
        }

        public XtraTabPage GetTabById(string id)
        {
            return tabControl?.TabPages.Cast<XtraTabPage>().FirstOrDefault(page => page.Name == id);
        }

        /// <summary>
        /// The control of the open page of that id, or null.
        /// </summary>
        public Control GetControlById(string id)
        {
            return GetTabById(id)?.Controls.Cast<Control>().FirstOrDefault();
        }

        /// <summary>
        /// Closes the page, then tells its control.
        /// </summary>
        public void CloseTab(XtraTabPage page)
        {
            var control = page.Controls.Cast<Control>().FirstOrDefault();
            tabControl.TabPages.Remove(page);
            (control as IExtendedBrarovoTabPageControl)?.Close();
            page.Dispose();
        }
    }
}
