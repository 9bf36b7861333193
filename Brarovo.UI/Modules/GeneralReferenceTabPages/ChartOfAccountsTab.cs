/*
 * Tab page that passes the given caption to BrarovoTabPage and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.GeneralReferenceTabPages
{
    public class ChartOfAccountsTab : BrarovoTabPage
    {
        public ChartOfAccountsTab(string caption) : base(caption)
        {
        }
    }
}
