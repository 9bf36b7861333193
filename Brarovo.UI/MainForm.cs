/*
 * Hosts MainControl filling the window and publishes itself through MainFormInstance. It opens the
 * start page tab once loaded and closes all child windows when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.ChildWindow;
using Brarovo.UI.Properties;
using Brarovo.UI.StartPage;
using Brarovo.UI.NomenclatureManagement.Managers;

namespace Brarovo.UI
{
    /// <summary>
    /// The back office's main window; the start page opens with it.
    /// </summary>
    public class MainForm : XtraForm
    {
        public MainForm()
        {
            // Set first, so code that runs while the form is being built can already find it.
            MainFormInstance.MainForm = this;
            ClientSize = new Size(1200, 760);
            MainControl = new MainControl { Dock = DockStyle.Fill };
            Controls.Add(MainControl);
            UpdateCaption();
        }

        public MainControl MainControl { get; private set; }

        internal void UpdateCaption()
        {
            // MainControl must exist before this runs. A missing user or department leaves that
            // part of the caption empty, and corporate mode shows its own text instead of the
            // department.
            Text = string.Format(ChainBackOfficeResources.MainFormCaption, ServerSession.CurrentSession.GetCurrentUser()?.Name,
                MainControl.IsCorporateMode ? ChainBackOfficeResources.MainFormCorporateMode : BackofficeNomenclatureCache.Department?.Name);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TabManager.INSTANCE.OpenTab(new StartPageTab());
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ChildWindowsHelper.Instance.CloseAllWindows();
            base.OnFormClosed(e);
        }
    }
}
