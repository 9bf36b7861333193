/*
 * Tab page that forwards the caller's caption to BrarovoTabPage and adds nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.PreparedRegister
{
    public class PreparedRegisterTab : BrarovoTabPage
    {
        public PreparedRegisterTab(string caption) : base(caption)
        {
        }
    }
}
