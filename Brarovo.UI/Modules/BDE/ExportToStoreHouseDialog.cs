/*
 * A module dialog built without arguments, with its caption taken from CommonBackOfficeResources.
 */
using Brarovo.UI;
using Brarovo.UI.Properties;

namespace Brarovo.Transfer.BDE
{
    public class ExportToStoreHouseDialog : ModuleDialog
    {
        public ExportToStoreHouseDialog() : base(CommonBackOfficeResources.ExportToStoreHouseDialogCaption)
        {
        }
    }
}
