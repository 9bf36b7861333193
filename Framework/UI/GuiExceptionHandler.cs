using System;
using System.Windows.Forms;
using Brarovo.UI.Common.Properties;

namespace Brarovo.UI.Common
{
    public static class GuiExceptionHandler
    {
        /// <summary>
        /// Shows the exception's message; a fatal one ends the program afterwards.
        /// </summary>
        public static void ShowExceptionForm(Exception exception, IWin32Window owner, bool isFatal)
        {
            MessageBox.Show(owner, exception.Message, Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (isFatal)
            {
                Application.Exit();
            }
        }
    }
}
