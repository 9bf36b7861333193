/*
 * Tab page that passes a fixed caption from the shared back-office resources to BrarovoTabPage and
 * adds nothing.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.VatInvoice
{
    public class VatInvoicesReportTab : BrarovoTabPage
    {
        public VatInvoicesReportTab() : base(CommonBackOfficeResources.VatInvoicesReportTabCaption)
        {
        }
    }
}
