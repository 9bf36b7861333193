/*
 * Tab page that hands the caller's caption to BrarovoTabPage, adding nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.InventoryManager
{
    public class InventoryGridTab : BrarovoTabPage
    {
        public InventoryGridTab(string caption) : base(caption)
        {
        }
    }
}
