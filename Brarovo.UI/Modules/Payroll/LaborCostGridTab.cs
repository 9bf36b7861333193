/*
 * Tab page that forwards its caption to BrarovoTabPage, adding nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll
{
    public class LaborCostGridTab : BrarovoTabPage
    {
        public LaborCostGridTab(string caption) : base(caption)
        {
        }
    }
}
