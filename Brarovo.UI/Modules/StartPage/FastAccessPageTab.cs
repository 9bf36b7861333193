/*
 * Tab page that passes the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.StartPage
{
    public class FastAccessPageTab : BrarovoTabPage
    {
        public FastAccessPageTab(string caption) : base(caption)
        {
        }
    }
}
