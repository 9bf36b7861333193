using System;

namespace Brarovo.UI.BraratroBizConnection
{
    /// <summary>
    /// A licence that the licence service accepted for this machine.
    /// </summary>
    public class BraratroBizRegistrationInfo
    {
        public BraratroBizRegistrationInfo(string companyName, Guid licenseId, string hardwareId)
        {
            CompanyName = companyName;
            LicenseId = licenseId;
            HardwareId = hardwareId;
        }

        public string CompanyName { get; private set; }

        public Guid LicenseId { get; private set; }

        public string HardwareId { get; private set; }
    }
}
