/*
 * Tab page that hands the given caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll
{
    public class SetSessionsToEmployeesTab : BrarovoTabPage
    {
        public SetSessionsToEmployeesTab(string caption) : base(caption)
        {
        }
    }
}
