using System;
using System.Windows.Forms;
using Brarovo.Framework.Common;

namespace Brarovo.Framework.UI.Common
{
    public static class GuiHelper
    {
        /// <summary>
        /// Runs the action on the UI thread once it has finished what it is doing; does nothing
        /// while no window is open.
        /// </summary>
        public static void InvokeLater(Action action)
        {
            var form = MainFormInstance.MainForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
            if (form != null && form.IsHandleCreated && !form.IsDisposed)
            {
                form.BeginInvoke(action);
            }
        }
    }
}
