/*
 * Tab page that passes the caption it receives to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.InventoryManager
{
    public class StoreListTab : BrarovoTabPage
    {
        public StoreListTab(string caption) : base(caption)
        {
        }
    }
}
