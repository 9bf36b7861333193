/*
 * Tab page that forwards the caller's caption and adds no members.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.InventoryManager
{
    public class SalesDocumentTabPage : BrarovoTabPage
    {
        public SalesDocumentTabPage(string caption) : base(caption)
        {
        }
    }
}
