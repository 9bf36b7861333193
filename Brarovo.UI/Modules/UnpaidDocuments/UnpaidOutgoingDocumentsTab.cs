/*
 * Tab page that hands the caller's caption to BrarovoTabPage and adds no members.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.UnpaidDocuments
{
    public class UnpaidOutgoingDocumentsTab : BrarovoTabPage
    {
        public UnpaidOutgoingDocumentsTab(string caption) : base(caption)
        {
        }
    }
}
