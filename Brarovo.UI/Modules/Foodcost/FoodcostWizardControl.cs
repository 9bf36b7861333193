/*
 * Empty DevExpress user control that has only a parameterless constructor.
 */
using DevExpress.XtraEditors;

namespace Brarovo.UI.Foodcost
{
    public class FoodcostWizardControl : XtraUserControl
    {
        public FoodcostWizardControl()
        {
        }
    }
}
