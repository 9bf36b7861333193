/*
 * Tab page that passes the given caption to BrarovoTabPage, adding nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Services
{
    public class IncomingServiceTab : BrarovoTabPage
    {
        public IncomingServiceTab(string caption) : base(caption)
        {
        }
    }
}
