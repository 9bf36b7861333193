/*
 * A tab page that passes its caption and number straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Foodcost.AbcXyzGoodsAnalysis
{
    public class FoodcostAbcXyzAnalysisTab : BrarovoTabPage
    {
        public FoodcostAbcXyzAnalysisTab(string caption, int number) : base(caption, number)
        {
        }
    }
}
