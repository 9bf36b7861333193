using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brarovo.UI.Common.Controls.ChildWindow
{
    /// <summary>
    /// Keeps the open windows of one kind.
    /// </summary>
    public class ChildWindowsManager
    {
        private readonly List<Form> windows = new List<Form>();

        /// <summary>
        /// Raised after CloseAll has closed the windows.
        /// </summary>
        public event EventHandler CloseAllWindows;

        public void Register(Form window)
        {
            windows.Add(window);
            window.FormClosed += (sender, args) => windows.Remove(window);
        }

        public void CloseAll()
        {
            windows.ToList().ForEach(window => window.Close());
            CloseAllWindows?.Invoke(this, EventArgs.Empty);
        }
    }
}
