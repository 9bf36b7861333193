/*
 * Dialog that passes a fixed caption from shared resources to ModuleDialog and adds no behaviour.
 */
using Brarovo.UI;
using Brarovo.UI.Properties;

namespace Brarovo.Export
{
    public class ImportFromPDSDialog : ModuleDialog
    {
        public ImportFromPDSDialog() : base(CommonBackOfficeResources.ImportFromPDSDialogCaption)
        {
        }
    }
}
