/*
 * Tab page that forwards the caller's caption to BrarovoTabPage and adds nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.EGAIS.ProductReference
{
    public class EgaisProductReferenceTabPage : BrarovoTabPage
    {
        public EgaisProductReferenceTabPage(string caption) : base(caption)
        {
        }
    }
}
