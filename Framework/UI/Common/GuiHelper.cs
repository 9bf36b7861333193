using System;
using System.Linq;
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
            var form = new[] { MainFormInstance.MainForm }.Concat(Application.OpenForms.Cast<Form>())
                .FirstOrDefault(f => f != null && f.IsHandleCreated && !f.IsDisposed);
            form?.BeginInvoke(action);
        }
    }
}
