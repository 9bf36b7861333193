/*
 * Empty DevExpress user control with only a parameterless constructor and no members.
 */
using DevExpress.XtraEditors;

namespace Brarovo.UI.Foodcost
{
    public class FoodcostPriceDynamicsControl : XtraUserControl
    {
        public FoodcostPriceDynamicsControl()
        {
        }
    }
}
