/*
 * Tab page that forwards its caption to BrarovoTabPage and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.InventoryManager
{
    public class DisassembleDocumentTab : BrarovoTabPage
    {
        public DisassembleDocumentTab(string caption) : base(caption)
        {
        }
    }
}
