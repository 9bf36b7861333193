/*
 * A tab page built without arguments, with its caption taken from CommonBackOfficeResources.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.NomenclatureManagement.AutoAdditionSettings
{
    public class AutoAdditionSettingsTabPage : BrarovoTabPage
    {
        public AutoAdditionSettingsTabPage()
            : base(CommonBackOfficeResources.AutoAdditionSettingsTabPageCaption)
        {
        }
    }
}
