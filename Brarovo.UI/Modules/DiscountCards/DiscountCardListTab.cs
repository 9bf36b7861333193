/*
 * Tab page that forwards the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.DiscountCards
{
    public class DiscountCardListTab : BrarovoTabPage
    {
        public DiscountCardListTab(string caption) : base(caption)
        {
        }
    }
}
