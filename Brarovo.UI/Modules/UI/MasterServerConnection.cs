/*
 * Dialog that passes a fixed caption from the shared resources to ModuleDialog and adds nothing
 * else.
 */
using Brarovo.UI.Properties;

namespace Brarovo.UI
{
    public class MasterServerConnection : ModuleDialog
    {
        public MasterServerConnection() : base(CommonBackOfficeResources.MasterServerConnectionCaption)
        {
        }
    }
}
