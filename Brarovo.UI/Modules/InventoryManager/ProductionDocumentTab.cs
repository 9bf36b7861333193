/*
 * Tab page that passes the given caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.InventoryManager
{
    public class ProductionDocumentTab : BrarovoTabPage
    {
        public ProductionDocumentTab(string caption) : base(caption)
        {
        }
    }
}
