/*
 * Tab page that hands the caller's caption to BrarovoTabPage and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.GeneralReferenceTabPages
{
    public class PayInOutTypeManagerTab : BrarovoTabPage
    {
        public PayInOutTypeManagerTab(string caption) : base(caption)
        {
        }
    }
}
