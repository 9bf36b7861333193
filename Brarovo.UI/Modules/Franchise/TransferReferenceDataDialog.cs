/*
 * Dialog that passes a fixed caption from the shared resources to ModuleDialog and adds nothing
 * else.
 */
using Brarovo.UI.Properties;

namespace Brarovo.UI.Franchise
{
    public class TransferReferenceDataDialog : ModuleDialog
    {
        public TransferReferenceDataDialog() : base(CommonBackOfficeResources.TransferReferenceDataDialogCaption)
        {
        }
    }
}
