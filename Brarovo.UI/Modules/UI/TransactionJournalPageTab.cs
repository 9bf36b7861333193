/*
 * Tab page that passes the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    public class TransactionJournalPageTab : BrarovoTabPage
    {
        public TransactionJournalPageTab(string caption) : base(caption)
        {
        }
    }
}
