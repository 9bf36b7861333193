/*
 * Tab page that forwards the caller's caption to BrarovoTabPage and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.InventoryManager
{
    public class TransformationDocumentTab : BrarovoTabPage
    {
        public TransformationDocumentTab(string caption) : base(caption)
        {
        }
    }
}
