/*
 * Tab page that forwards the given caption to BrarovoTabPage, nothing more.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll
{
    public class PlanningScheduleTab : BrarovoTabPage
    {
        public PlanningScheduleTab(string caption) : base(caption)
        {
        }
    }
}
