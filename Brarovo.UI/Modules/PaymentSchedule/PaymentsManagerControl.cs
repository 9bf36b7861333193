/*
 * Empty DevExpress user control that has only a parameterless constructor.
 */
using DevExpress.XtraEditors;

namespace Brarovo.UI.PaymentSchedule
{
    public class PaymentsManagerControl : XtraUserControl
    {
        public PaymentsManagerControl()
        {
        }
    }
}
