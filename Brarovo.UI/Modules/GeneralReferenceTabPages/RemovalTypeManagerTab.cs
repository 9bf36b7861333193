/*
 * Tab page that passes the caller's caption unchanged to BrarovoTabPage and adds nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.GeneralReferenceTabPages
{
    public class RemovalTypeManagerTab : BrarovoTabPage
    {
        public RemovalTypeManagerTab(string caption) : base(caption)
        {
        }
    }
}
