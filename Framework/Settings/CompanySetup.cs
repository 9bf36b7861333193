using System;
using Brarovo.BackServer;

namespace Brarovo.Common
{
    /// <summary>
    /// The company's settings on the back-office server.
    /// </summary>
    public static class CompanySetup
    {
        /// <summary>
        /// The edition the company runs: Chain, Full, Evotor or Lite.
        /// </summary>
        public static string Edition
        {
            get { return BackServerStub.Instance.GetSetting("Edition"); }
        }

        public static bool IsEvotorOrFull
        {
            get { return Edition == "Evotor" || Edition == "Full"; }
        }

        /// <summary>
        /// True when the company's setting of that name is "true".
        /// </summary>
        public static bool IsEnabled(string setting)
        {
            return string.Equals(BackServerStub.Instance.GetSetting(setting), bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }
    }
}
