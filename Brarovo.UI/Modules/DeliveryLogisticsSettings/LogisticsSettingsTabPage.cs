/*
 * Tab page subclass that takes its caption from shared resources and adds no members.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.Configuration.DeliveryLogisticsSettings
{
    public class LogisticsSettingsTabPage : BrarovoTabPage
    {
        public LogisticsSettingsTabPage() : base(CommonBackOfficeResources.LogisticsSettingsTabPageCaption)
        {
        }
    }
}
