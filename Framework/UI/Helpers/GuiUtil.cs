/*
 * Shows the program's message boxes: error and information boxes with captions from the resources,
 * and a yes-or-no question. The question uses a small dialog built on the fly, so its yes button
 * can carry any caption.
 */
using System.Drawing;
using System.Windows.Forms;
using Brarovo.UI.Common.Properties;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>
    /// The program's message boxes.
    /// </summary>
    public static class GuiUtil
    {
        public static void ShowErrorMessage(IWin32Window owner, string message, string caption = null)
        {
            // A null caption falls back to the resource error caption.
            MessageBox.Show(owner, message, caption ?? Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfoMessage(IWin32Window owner, string message)
        {
            MessageBox.Show(owner, message, Resources.InfoMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Asks the question with a button named yesCaption and a No button; Yes when the first
        /// was pressed, No otherwise.
        /// </summary>
        public static DialogResult ShowConfirmationDialog(IWin32Window owner, string message, string caption, string yesCaption)
        {
            // The using block disposes the form and its controls once the dialog returns.
            using (var form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 110) })
            {
                var yes = new Button { Text = yesCaption, DialogResult = DialogResult.Yes, Location = new Point(184, 72), Width = 80 };
                var no = new Button { Text = Resources.NoButtonCaption, DialogResult = DialogResult.No, Location = new Point(270, 72), Width = 80 };
                form.Controls.Add(new Label { Text = message, Location = new Point(12, 12), Size = new Size(336, 52) });
                form.Controls.Add(yes);
                form.Controls.Add(no);
                // Enter presses the yes button and Esc presses No.
                form.AcceptButton = yes;
                form.CancelButton = no;
                // Closing the window with its close box gives Cancel, which is mapped to No here.
                // Callers therefore only ever see Yes or No.
                return form.ShowDialog(owner) == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
            }
        }
    }
}
