/*
 * Tab page that passes a fixed resource string as its caption and adds no behaviour.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.Configuration.DeliveryHeatMap
{
    public class DeliveryHeatMapTabPage : BrarovoTabPage
    {
        public DeliveryHeatMapTabPage() : base(CommonBackOfficeResources.DeliveryHeatMapTabPageCaption)
        {
        }
    }
}
