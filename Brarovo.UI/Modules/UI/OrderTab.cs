/*
 * Tab page that hands the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    public class OrderTab : BrarovoTabPage
    {
        public OrderTab(string caption) : base(caption)
        {
        }
    }
}
