/*
 * DevExpress user control with only an empty parameterless constructor.
 */
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement.PriceLists
{
    public class IndependentPriceListControl : XtraUserControl
    {
        public IndependentPriceListControl()
        {
        }
    }
}
