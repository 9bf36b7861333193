/*
 * Tab page that passes the caption it receives to BrarovoTabPage and adds nothing else.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports.Stores
{
    public class SuppliersPriceListReportTab : BrarovoTabPage
    {
        public SuppliersPriceListReportTab(string caption) : base(caption)
        {
        }
    }
}
