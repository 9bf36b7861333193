/*
 * Tab page that hands the caller's caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.PurchasingReport
{
    public class PurchasingReportTab : BrarovoTabPage
    {
        public PurchasingReportTab(string caption) : base(caption)
        {
        }
    }
}
