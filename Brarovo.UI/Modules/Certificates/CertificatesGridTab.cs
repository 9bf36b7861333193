/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Certificates
{
    public class CertificatesGridTab : BrarovoTabPage
    {
        public CertificatesGridTab(string caption) : base(caption)
        {
        }
    }
}
