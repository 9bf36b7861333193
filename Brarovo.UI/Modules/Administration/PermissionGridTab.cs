/*
 * A tab page with a fixed caption taken from CommonBackOfficeResources.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Administration
{
    public class PermissionGridTab : BrarovoTabPage
    {
        public PermissionGridTab() : base(CommonBackOfficeResources.PermissionGridTabCaption)
        {
        }
    }
}
