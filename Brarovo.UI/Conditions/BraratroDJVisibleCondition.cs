using System.IO;
using Brarovo.Common;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item when the DJ program is installed on this machine.
    /// </summary>
    public class BraratroDJVisibleCondition : IMenuItemVisibleCondition
    {
        public bool IsVisible()
        {
            return File.Exists(Path.Combine(Config.InstallDir, "DJ", "braratroDJ.exe"));
        }
    }
}
