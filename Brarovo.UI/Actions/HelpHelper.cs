using Brarovo.Common;
using Brarovo.UI.Common.BraratroWeb;

namespace Brarovo.UI.Common.Helpers
{
    public static class HelpHelper
    {
        /// <summary>
        /// Opens the help at the address of the settings ("HelpUrl").
        /// </summary>
        public static void ShowHelp()
        {
            SafeBrowserOpener.Open(Config.File["HelpUrl"]);
        }
    }
}
