/*
 * Tab page that forwards the given caption and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll
{
    public class AttendanceTypeGridTab : BrarovoTabPage
    {
        public AttendanceTypeGridTab(string caption) : base(caption)
        {
        }
    }
}
