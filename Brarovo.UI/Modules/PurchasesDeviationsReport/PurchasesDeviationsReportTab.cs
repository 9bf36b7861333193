/*
 * Tab page that forwards the caption it receives and adds no other behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.PurchasesDeviationsReport
{
    public class PurchasesDeviationsReportTab : BrarovoTabPage
    {
        public PurchasesDeviationsReportTab(string caption) : base(caption)
        {
        }
    }
}
