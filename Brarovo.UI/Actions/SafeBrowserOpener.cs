using System;
using System.Diagnostics;
using Brarovo.Common;
using Brarovo.Framework.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;

namespace Brarovo.UI.Common.BraratroWeb
{
    /// <summary>
    /// Opens web pages in the system's browser, telling the user when it can't.
    /// </summary>
    public static class SafeBrowserOpener
    {
        /// <summary>
        /// Opens the page that the settings give for the link ("WebLink.Reports" and the like).
        /// </summary>
        public static void OpenBraratroWeb(BraratroWebLinkType linkType)
        {
            Open(Config.File["WebLink." + linkType]);
        }

        /// <summary>
        /// Opens the veterinary certification system at the address of the settings ("MercuryXcUrl").
        /// </summary>
        public static void OpenMercuryXc()
        {
            Open(Config.File["MercuryXcUrl"]);
        }

        public static void Open(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    throw new InvalidOperationException(CommonBackOfficeResources.SafeBrowserOpenerNoAddress);
                }
                // Mono's shell execute opens nothing; the desktop's opener starts the browser there.
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix
                    ? new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false }
                    : new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception e)
            {
                GuiUtil.ShowErrorMessage(MainFormInstance.MainForm, string.Format(CommonBackOfficeResources.SafeBrowserOpenerError, url, e.Message));
            }
        }
    }
}
