/*
 * A tab page built without arguments, with its caption taken from CommonBackOfficeResources.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.ConsolidatedPriceList
{
    public class ConsolidatedPriceListTab : BrarovoTabPage
    {
        public ConsolidatedPriceListTab() : base(CommonBackOfficeResources.ConsolidatedPriceListTabCaption)
        {
        }
    }
}
