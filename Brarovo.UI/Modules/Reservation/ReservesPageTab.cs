/*
 * Tab page that hands the caller's caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reservation
{
    public class ReservesPageTab : BrarovoTabPage
    {
        public ReservesPageTab(string caption) : base(caption)
        {
        }
    }
}
