extern alias licenseserver;

using System;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using Brarovo.Common;
using Brarovo.UI;
using Brarovo.UI.BraratroBizConnection;
using Brarovo.UI.BraratroBizLicenseQueryController;
using Xunit;
using RefusingLicenseQueryService = licenseserver::Brarovo.LicenseServer.RefusingLicenseQueryService;

namespace Brarovo.Tests
{
    public class LicenceTests : IDisposable
    {
        private const string Address = "http://localhost:8733/LicenceTests";
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the configured URL
        /// from before it is overwritten, and Dispose can restore it.
        /// </summary>
        private readonly string configured = Config.File["LicenseServiceUrl"];

        public LicenceTests()
        {
            Config.File["LicenseServiceUrl"] = Address;
            Config.File["LicenseId"] = Guid.NewGuid().ToString();
        }

        public void Dispose()
        {
            Config.File["LicenseServiceUrl"] = configured;
            Config.File["LicenseId"] = null;
        }

        [Fact]
        public void TheStandInServiceRefusesEveryCall()
        {
            using (RefusingLicenseQueryService.Start(Address))
            {
                // The client uses the same address and binding as the endpoint that Start opened.
                var client = new BraratroBizLicenseQueryServiceClient(new BasicHttpBinding(), new EndpointAddress(Address));
                foreach (var result in new[] { client.GetLicenseStatus("hw", Guid.NewGuid(), "Co"), client.CheckRestriction("hw", Guid.NewGuid(), "Co", "Departments", 3), client.GetDemoLicenseForUser("admin", "admin", "hw") })
                {
                    Assert.Equal(BraratroBizLicenseStatus.Refused, result.Status);
                    Assert.NotEmpty(result.Description);
                }
            }
        }

        [Fact]
        public void TheLicenceIsExpiredUnlessTheServiceAcceptsIt()
        {
            // No host is open yet, so this first check runs against an address where nothing
            // listens.
            Assert.True(LicenseExpirationObserver.Check());
            using (RefusingLicenseQueryService.Start(Address))
            {
                Assert.True(LicenseExpirationObserver.Check());
                Config.File["LicenseId"] = null;
                Assert.True(LicenseExpirationObserver.Check());
            }
            Assert.True(LicenseExpirationObserver.IsLicenseExpired);
            // An answer with no Status element must not deserialize as Valid.
            var answer = "<BraratroBizLicenseQueryResult xmlns=\"Brarovo.Card.Presentation.DTO\"><Description>No status</Description></BraratroBizLicenseQueryResult>";
            var read = (BraratroBizLicenseQueryResult)new DataContractSerializer(typeof(BraratroBizLicenseQueryResult)).ReadObject(XmlReader.Create(new StringReader(answer)));
            Assert.NotEqual(BraratroBizLicenseStatus.Valid, read.Status);
        }

        [Fact]
        public void SetupAsksTheServiceAndShowsItsAnswer()
        {
            BraratroBizRegistrationInfo info = null;
            Action<System.Windows.Forms.Form> enter(string id) => form =>
            {
                ((SetLicenseForm)form).textCompanyName.Text = "Demo Chain";
                ((SetLicenseForm)form).textLicenseId.Text = id;
                Ui.Press("OK")(form);
            };
            using (RefusingLicenseQueryService.Start(Address))
            {
                // SetupLicense must return false after two tries. '12345' is refused as not a
                // valid id, and a well-formed GUID gets the service's refusal, which names this
                // machine's hardware id.
                Ui.WithDialogs(() => Assert.False(SetLicenseForm.SetupLicense(out info)),
                    enter("12345"), Ui.Press("OK", "not a valid id"),
                    enter("00000000-0000-0000-0000-00000000abcd"), Ui.Press("OK", "is not valid on the machine " + LicenseQuery.HardwareId));
            }
            // The failed setup leaves info null and the licence expired.
            Assert.Null(info);
            Assert.True(LicenseExpirationObserver.IsLicenseExpired);
        }
    }
}
