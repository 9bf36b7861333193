using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using Brarovo.Common;
using Brarovo.UI.BraratroBizLicenseQueryController;

namespace Brarovo.UI.BraratroBizConnection
{
    /// <summary>
    /// Asks the licence query service at the address of the settings ("LicenseServiceUrl").
    /// </summary>
    public static class LicenseQuery
    {
        /// <summary>
        /// This machine's id: a hash of its machine id, or of its name where it has none.
        /// </summary>
        public static string HardwareId
        {
            get
            {
                var machine = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                using (var sha = SHA256.Create())
                {
                    return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(machine)).Take(10).Select(b => b.ToString("X2")));
                }
            }
        }

        /// <summary>
        /// The service's answer on the licence for this machine; an exception when it can't be asked.
        /// </summary>
        public static BraratroBizLicenseQueryResult GetLicenseStatus(Guid licenseId, string companyName)
        {
            var binding = new BasicHttpBinding { OpenTimeout = TimeSpan.FromSeconds(10), SendTimeout = TimeSpan.FromSeconds(10) };
            var client = new BraratroBizLicenseQueryServiceClient(binding, new EndpointAddress(Config.File["LicenseServiceUrl"]));
            try
            {
                // Made off the UI thread: under Mono a call within the window's synchronization context
                // now and then hangs until its timeout.
                return Task.Run(() => client.GetLicenseStatus(HardwareId, licenseId, companyName)).GetAwaiter().GetResult();
            }
            finally
            {
                client.Abort();
            }
        }
    }
}
