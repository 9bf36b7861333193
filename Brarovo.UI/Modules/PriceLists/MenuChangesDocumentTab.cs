/*
 * Tab page that passes a fixed caption from the shared back-office resources to BrarovoTabPage and
 * adds no members.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuManagement.PriceLists
{
    public class MenuChangesDocumentTab : BrarovoTabPage
    {
        public MenuChangesDocumentTab() : base(CommonBackOfficeResources.MenuChangesDocumentTabCaption)
        {
        }
    }
}
