/*
 * Tab page that passes the caller's caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    public class CashSessionsControlTab : BrarovoTabPage
    {
        public CashSessionsControlTab(string caption) : base(caption)
        {
        }
    }
}
