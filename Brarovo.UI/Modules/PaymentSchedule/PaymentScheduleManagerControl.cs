/*
 * DevExpress user control with an empty constructor and no other members.
 */
using DevExpress.XtraEditors;

namespace Brarovo.UI.PaymentSchedule
{
    public class PaymentScheduleManagerControl : XtraUserControl
    {
        public PaymentScheduleManagerControl()
        {
        }
    }
}
