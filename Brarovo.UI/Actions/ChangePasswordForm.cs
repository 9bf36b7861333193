/*
 * A fixed dialog with three masked fields for the given user, and a caption that names the user.
 * OK runs ChangePassword and leaves the dialog open after any error message, so the user can
 * correct the entries. Only a change the server accepts sets the result to OK and closes the
 * dialog.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;

namespace Brarovo.UI.PasswordManagement
{
    /// <summary>
    /// Asks for the old password and the new one twice; the server changes it when the old one
    /// matches and the new one was typed alike twice.
    /// </summary>
    public class ChangePasswordForm : XtraForm
    {
        /// <summary>
        /// Kept for the server call in ChangePassword.
        /// </summary>
        private readonly User user;
        internal readonly TextBox textOldPassword = new TextBox { UseSystemPasswordChar = true, Bounds = new Rectangle(150, 12, 180, 20) };
        internal readonly TextBox textNewPassword = new TextBox { UseSystemPasswordChar = true, Bounds = new Rectangle(150, 40, 180, 20) };
        internal readonly TextBox textRepeatPassword = new TextBox { UseSystemPasswordChar = true, Bounds = new Rectangle(150, 68, 180, 20) };

        public ChangePasswordForm(User user)
        {
            this.user = user;
            Text = string.Format(CommonBackOfficeResources.ChangePasswordFormCaption, user.Name);
            ClientSize = new Size(342, 132);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            // OK has no DialogResult of its own, so pressing it never closes the form by itself.
            var ok = new SimpleButton { Text = CommonBackOfficeResources.OkButtonCaption, Bounds = new Rectangle(174, 100, 75, 23) };
            var cancel = new SimpleButton { Text = CommonBackOfficeResources.CancelButtonCaption, Bounds = new Rectangle(255, 100, 75, 23), DialogResult = DialogResult.Cancel };
            ok.Click += (sender, args) => ChangePassword();
            Controls.AddRange(new Control[]
            {
                new LabelControl { Text = CommonBackOfficeResources.ChangePasswordFormOldPassword, Location = new Point(12, 15) }, textOldPassword,
                new LabelControl { Text = CommonBackOfficeResources.ChangePasswordFormNewPassword, Location = new Point(12, 43) }, textNewPassword,
                new LabelControl { Text = CommonBackOfficeResources.ChangePasswordFormRepeatPassword, Location = new Point(12, 71) }, textRepeatPassword,
                ok, cancel
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void ChangePassword()
        {
            // Compared before any server call, ordinally and case-sensitively; two empty fields
            // count as equal and are passed to the server.
            if (textNewPassword.Text != textRepeatPassword.Text)
            {
                GuiUtil.ShowErrorMessage(this, CommonBackOfficeResources.ChangePasswordFormMismatch);
            }
            else if (!ServerSession.CurrentSession.ChangePassword(user, textOldPassword.Text, textNewPassword.Text))
            {
                GuiUtil.ShowErrorMessage(this, CommonBackOfficeResources.ChangePasswordFormWrongPassword);
            }
            else
            {
                // Setting DialogResult on a modal form closes it and reports OK to the caller.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
