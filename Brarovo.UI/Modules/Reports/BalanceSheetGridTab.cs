/*
 * Tab page that passes the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports
{
    public class BalanceSheetGridTab : BrarovoTabPage
    {
        public BalanceSheetGridTab(string caption) : base(caption)
        {
        }
    }
}
