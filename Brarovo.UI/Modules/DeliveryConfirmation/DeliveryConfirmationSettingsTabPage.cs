/*
 * Tab page that hands BrarovoTabPage a fixed caption from the shared back-office resources and
 * defines nothing else.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.Configuration.DeliverySettings.DeliveryConfirmation
{
    public class DeliveryConfirmationSettingsTabPage : BrarovoTabPage
    {
        public DeliveryConfirmationSettingsTabPage()
            : base(CommonBackOfficeResources.DeliveryConfirmationSettingsTabPageCaption)
        {
        }
    }
}
