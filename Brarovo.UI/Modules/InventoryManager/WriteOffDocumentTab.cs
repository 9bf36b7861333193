/*
 * Tab page that hands the given caption to BrarovoTabPage, nothing more.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.InventoryManager
{
    public class WriteOffDocumentTab : BrarovoTabPage
    {
        public WriteOffDocumentTab(string caption) : base(caption)
        {
        }
    }
}
