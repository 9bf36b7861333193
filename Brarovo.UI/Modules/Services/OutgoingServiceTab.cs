/*
 * Tab page that hands the caller's caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Services
{
    public class OutgoingServiceTab : BrarovoTabPage
    {
        public OutgoingServiceTab(string caption) : base(caption)
        {
        }
    }
}
