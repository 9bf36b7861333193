using System.Drawing;
using System.Windows.Forms;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors;

namespace Brarovo.UI
{
    /// <summary>
    /// A dialog of a module outside this code in its plainest form: its caption and a Close button.
    /// </summary>
    public class ModuleDialog : XtraForm
    {
        public ModuleDialog(string caption)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 160);
            var closeButton = new SimpleButton
            {
                Text = CommonBackOfficeResources.CloseButtonCaption,
                DialogResult = DialogResult.Cancel,
                Size = new Size(75, 23),
                Location = new Point(333, 125),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            Controls.Add(closeButton);
            CancelButton = closeButton;
        }
    }
}
