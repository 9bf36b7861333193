/*
 * An import dialog built without arguments; it hands ModuleDialog a caption from
 * CommonBackOfficeResources.
 */
using Brarovo.UI;
using Brarovo.UI.Properties;

namespace Brarovo.Transfer.BDE
{
    public class ImportFromRKeeperDialog : ModuleDialog
    {
        public ImportFromRKeeperDialog() : base(CommonBackOfficeResources.ImportFromRKeeperDialogCaption)
        {
        }
    }
}
