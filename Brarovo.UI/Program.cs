using System;
using System.Threading;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Localization;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI
{
    internal static class Program
    {
        /// <summary>
        /// Signs in the login named on the command line, else the one of the settings, checks the
        /// licence and runs the main window.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture = Localizer.Culture;
            Application.EnableVisualStyles();
            try
            {
                ServerSession.CurrentSession.SignIn(args.Length > 0 ? args[0] : Config.Login);
            }
            catch (Exception e)
            {
                GuiUtil.ShowErrorMessage(null, e.Message);
                return;
            }
            LicenseExpirationObserver.Check();
            Application.Run(new MainForm());
        }
    }
}
