/*
 * Tab page that passes a fixed resource caption to BrarovoTabPage and adds nothing else.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuManagement.PriceLists
{
    public class MenuReportTab : BrarovoTabPage
    {
        public MenuReportTab() : base(CommonBackOfficeResources.MenuReportTabCaption)
        {
        }
    }
}
