/*
 * Tab page that forwards its caption and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll
{
    public class SessionTimetableGridTab : BrarovoTabPage
    {
        public SessionTimetableGridTab(string caption) : base(caption)
        {
        }
    }
}
