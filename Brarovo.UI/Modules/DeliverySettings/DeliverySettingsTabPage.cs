/*
 * Tab page that passes a fixed resource caption to BrarovoTabPage and adds no behaviour.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.Configuration.DeliverySettings
{
    public class DeliverySettingsTabPage : BrarovoTabPage
    {
        public DeliverySettingsTabPage() : base(CommonBackOfficeResources.DeliverySettingsTabPageCaption)
        {
        }
    }
}
