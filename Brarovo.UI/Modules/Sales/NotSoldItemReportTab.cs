/*
 * Tab page that forwards the caption it receives and adds nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports.Sales
{
    public class NotSoldItemReportTab : BrarovoTabPage
    {
        public NotSoldItemReportTab(string caption) : base(caption)
        {
        }
    }
}
