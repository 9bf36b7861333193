using System;
using Brarovo.Common;
using Brarovo.UI.BraratroBizConnection;
using Brarovo.UI.BraratroBizLicenseQueryController;

namespace Brarovo.UI
{
    public static class LicenseExpirationObserver
    {
        private static bool? expired;

        /// <summary>
        /// True unless the licence service accepts the licence stored in the settings; a service
        /// that can't be reached leaves it expired. Asked once, and again by Check.
        /// </summary>
        public static bool IsLicenseExpired
        {
            get { return expired ?? Check(); }
        }

        public static bool Check()
        {
            Guid licenseId;
            try
            {
                expired = !Guid.TryParse(Config.File["LicenseId"], out licenseId)
                    || LicenseQuery.GetLicenseStatus(licenseId, Config.File["LicenseCompanyName"]).Status != BraratroBizLicenseStatus.Valid;
            }
            catch (Exception)
            {
                expired = true;
            }
            return expired.Value;
        }
    }
}
