/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.CashFlow
{
    public class ConsolidatedCashBookTab : BrarovoTabPage
    {
        public ConsolidatedCashBookTab(string caption) : base(caption)
        {
        }
    }
}
