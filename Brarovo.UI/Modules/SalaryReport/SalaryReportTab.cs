/*
 * Tab page that forwards the given caption to BrarovoTabPage, nothing more.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll.SalaryReport
{
    public class SalaryReportTab : BrarovoTabPage
    {
        public SalaryReportTab(string caption) : base(caption)
        {
        }
    }
}
