using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.PasswordManagement
{
    public static class PasswordHelper
    {
        /// <summary>
        /// Lets the user change the password of the given user, or of the signed-in user when null.
        /// </summary>
        public static DialogResult ShowChangePasswordDialog(User user)
        {
            using (var form = new ChangePasswordForm(user ?? ServerSession.CurrentSession.GetCurrentUser()))
            {
                return form.ShowDialog(MainFormInstance.MainForm);
            }
        }
    }
}
