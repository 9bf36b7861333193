/*
 * Tab page that passes a fixed caption from the shared resources to BrarovoTabPage and adds
 * nothing.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.BrdCustomers.Streets
{
    public class StreetsTabPage : BrarovoTabPage
    {
        public StreetsTabPage() : base(CommonBackOfficeResources.StreetsTabPageCaption)
        {
        }
    }
}
