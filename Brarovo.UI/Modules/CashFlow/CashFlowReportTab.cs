/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.CashFlow
{
    public class CashFlowReportTab : BrarovoTabPage
    {
        public CashFlowReportTab(string caption) : base(caption)
        {
        }
    }
}
