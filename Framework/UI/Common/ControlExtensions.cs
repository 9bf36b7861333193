using System;
using System.Windows.Forms;

namespace Brarovo.Framework.UI.Common
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's thread, waiting for it when called from another one.
        /// </summary>
        public static void InvokeIfNeeded(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
