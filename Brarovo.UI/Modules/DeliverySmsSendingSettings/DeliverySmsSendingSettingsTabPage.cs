/*
 * Tab page that passes a fixed caption from the shared back-office resources to BrarovoTabPage,
 * nothing more.
 */
using Brarovo.UI.Properties;

namespace Brarovo.UI.Common.Controls.DeliverySmsSendingSettings
{
    public class DeliverySmsSendingSettingsTabPage : BrarovoTabPage
    {
        public DeliverySmsSendingSettingsTabPage()
            : base(CommonBackOfficeResources.DeliverySmsSendingSettingsTabPageCaption)
        {
        }
    }
}
