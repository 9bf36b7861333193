/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.Finances.BudgetFlow
{
    public class BudgetListTab : BrarovoTabPage
    {
        public BudgetListTab(string caption) : base(caption)
        {
        }
    }
}
