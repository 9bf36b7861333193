// Stand-in for the licence query service: it answers every call with a refusal and its reason.
using System;
using System.ServiceModel;
using Brarovo.UI.BraratroBizLicenseQueryController;

namespace Brarovo.LicenseServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class RefusingLicenseQueryService : IBraratroBizLicenseQueryService
    {
        public const string DefaultAddress = "http://localhost:8731/BraratroBizLicenseQueryService";

        public BraratroBizLicenseQueryResult GetLicenseStatus(string hwId, Guid licenseId, string companyName)
        {
            return Refuse(string.Format("The licence {0} of '{1}' is not valid on the machine {2}.", licenseId, companyName, hwId));
        }

        public BraratroBizLicenseQueryResult CheckRestriction(string hwId, Guid licenseId, string companyName, string restrictionName, decimal restrictionValue)
        {
            return Refuse(string.Format("The licence {0} does not allow {1} = {2}.", licenseId, restrictionName, restrictionValue));
        }

        public BraratroBizLicenseQueryResult GetDemoLicenseForUser(string login, string password, string hardwareId)
        {
            return Refuse(string.Format("No demo licence is given to '{0}'.", login));
        }

        /// <summary>
        /// Serves the refusing service at the address until the host is closed.
        /// </summary>
        public static ServiceHost Start(string address)
        {
            var host = new ServiceHost(new RefusingLicenseQueryService(), new Uri(address));
            host.AddServiceEndpoint(typeof(IBraratroBizLicenseQueryService), new BasicHttpBinding(), string.Empty);
            host.Open();
            return host;
        }

        private static BraratroBizLicenseQueryResult Refuse(string description)
        {
            return new BraratroBizLicenseQueryResult { Status = BraratroBizLicenseStatus.Refused, Description = description };
        }
    }
}
