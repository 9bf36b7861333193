/*
 * Dialog that passes a fixed caption from shared resources to ModuleDialog and adds nothing else.
 */
using Brarovo.UI.Properties;

namespace Brarovo.UI.EDI.EdiSystems
{
    public class KonturConnectionSettings : ModuleDialog
    {
        public KonturConnectionSettings() : base(CommonBackOfficeResources.KonturConnectionSettingsCaption)
        {
        }
    }
}
