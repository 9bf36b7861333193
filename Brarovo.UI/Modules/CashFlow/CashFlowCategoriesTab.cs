/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.CashFlow
{
    public class CashFlowCategoriesTab : BrarovoTabPage
    {
        public CashFlowCategoriesTab(string caption) : base(caption)
        {
        }
    }
}
