/*
 * Tab page that hands a fixed caption from the shared back-office resources to BrarovoTabPage and
 * adds nothing.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuTemplates
{
    public class MenuTemplateGridTab : BrarovoTabPage
    {
        public MenuTemplateGridTab() : base(CommonBackOfficeResources.MenuTemplateGridTabCaption)
        {
        }
    }
}
