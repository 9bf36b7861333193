/*
 * Dialog that passes a fixed caption from the shared resources to ModuleDialog and adds no
 * behaviour.
 */
using Brarovo.UI.Properties;

namespace Brarovo.UI.Common.LookAndFeel
{
    public class LookAndFeelChangeForm : ModuleDialog
    {
        public LookAndFeelChangeForm() : base(CommonBackOfficeResources.LookAndFeelChangeFormCaption)
        {
        }
    }
}
