/*
 * Tab page that forwards the caption it receives and adds no members.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.GeneralReferenceTabPages
{
    public class OrderTypeManagerTab : BrarovoTabPage
    {
        public OrderTypeManagerTab(string caption) : base(caption)
        {
        }
    }
}
