/*
 * Tab page that hands BrarovoTabPage a fixed caption from the shared back-office resources and
 * adds nothing.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuManagement.PriceLists
{
    public class FastMenuEditorTab : BrarovoTabPage
    {
        public FastMenuEditorTab() : base(CommonBackOfficeResources.FastMenuEditorTabCaption)
        {
        }
    }
}
