using System.Windows.Forms;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// The program's main window, the owner of its dialogs.
    /// </summary>
    public static class MainFormInstance
    {
        public static Form MainForm { get; set; }
    }
}
