/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.CashFlow
{
    public class CashBookTab : BrarovoTabPage
    {
        public CashBookTab(string caption) : base(caption)
        {
        }
    }
}
