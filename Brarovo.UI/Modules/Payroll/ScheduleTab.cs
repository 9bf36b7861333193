/*
 * Tab page that passes the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll
{
    public class ScheduleTab : BrarovoTabPage
    {
        public ScheduleTab(string caption) : base(caption)
        {
        }
    }
}
