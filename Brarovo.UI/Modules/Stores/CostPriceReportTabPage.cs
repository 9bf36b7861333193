/*
 * Tab page that forwards the caller's caption to BrarovoTabPage, nothing more.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports.Stores
{
    public class CostPriceReportTabPage : BrarovoTabPage
    {
        public CostPriceReportTabPage(string caption) : base(caption)
        {
        }
    }
}
