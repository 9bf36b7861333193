/*
 * Tab page that forwards its caption and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.UnpaidDocuments
{
    public class UnpaidInvoicesTab : BrarovoTabPage
    {
        public UnpaidInvoicesTab(string caption) : base(caption)
        {
        }
    }
}
