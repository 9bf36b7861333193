using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Framework.Common;
using Brarovo.UI.Properties;

namespace Brarovo.Sync.Application
{
    /// <summary>
    /// The transfer of data to the central office by hand, a module outside this code: its
    /// dialog in its plainest form.
    /// </summary>
    public static class ManualDataTransfer
    {
        public static void RunDataTransfer()
        {
            using (var form = new XtraForm { Text = CommonBackOfficeResources.NavigationPanelMenuItemExchangeManualDataTransfer, ClientSize = new Size(320, 80), StartPosition = FormStartPosition.CenterParent })
            {
                var close = new SimpleButton { Text = CommonBackOfficeResources.CloseButtonCaption, Bounds = new Rectangle(233, 46, 75, 23), DialogResult = DialogResult.Cancel };
                form.Controls.Add(close);
                form.CancelButton = close;
                form.ShowDialog(MainFormInstance.MainForm);
            }
        }
    }
}
