/*
 * DevExpress user control with an empty constructor and no other members.
 */
using DevExpress.XtraEditors;

namespace Brarovo.UI.Foodcost
{
    public class FoodcostWhatIfAnalysisManager : XtraUserControl
    {
        public FoodcostWhatIfAnalysisManager()
        {
        }
    }
}
