/*
 * Tab page that forwards the caption it is given to BrarovoTabPage and adds nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.GeneralReferenceTabPages
{
    public class PaymentTypeManagerTab : BrarovoTabPage
    {
        public PaymentTypeManagerTab(string caption) : base(caption)
        {
        }
    }
}
