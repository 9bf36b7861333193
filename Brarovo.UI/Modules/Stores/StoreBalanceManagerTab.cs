/*
 * Tab page that forwards the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports.Stores
{
    public class StoreBalanceManagerTab : BrarovoTabPage
    {
        public StoreBalanceManagerTab(string caption) : base(caption)
        {
        }
    }
}
