using System.ComponentModel;

namespace Brarovo.Framework.UI.Common
{
    public static class VsHelper
    {
        /// <summary>
        /// True while a forms designer, not the program, creates the controls.
        /// </summary>
        public static bool IsDesigntime
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }
}
