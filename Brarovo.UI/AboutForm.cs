/*
 * A fixed dialog with the product name in bold, the version from VersionInfo.String formatted into
 * a resource text, and a single OK button.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI
{
    /// <summary>
    /// Shows the product's name and the running version.
    /// </summary>
    public class AboutForm : XtraForm
    {
        public AboutForm()
        {
            Text = CommonBackOfficeResources.NavigationPanelMenuItemAbout;
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            var ok = new SimpleButton { Text = CommonBackOfficeResources.OkButtonCaption, Bounds = new Rectangle(233, 76, 75, 23), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[]
            {
                new LabelControl { Text = CommonBackOfficeResources.AboutFormProductName, Location = new Point(12, 12), Font = new Font(Font.FontFamily, 12f, FontStyle.Bold) },
                new LabelControl { Text = string.Format(CommonBackOfficeResources.AboutFormVersion, VersionInfo.String), Location = new Point(12, 44) },
                ok
            });
            // Enter and Esc both press the same button, so either one closes the dialog with OK.
            AcceptButton = CancelButton = ok;
        }
    }
}
