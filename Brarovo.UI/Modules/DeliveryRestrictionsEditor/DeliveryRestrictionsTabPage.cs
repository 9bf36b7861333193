/*
 * Tab page that hands a fixed caption from the shared back-office resources to BrarovoTabPage and
 * adds no members.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.Configuration.DeliverySettings.DeliveryRestrictionsEditor
{
    public class DeliveryRestrictionsTabPage : BrarovoTabPage
    {
        public DeliveryRestrictionsTabPage()
            : base(CommonBackOfficeResources.DeliveryRestrictionsTabPageCaption)
        {
        }
    }
}
