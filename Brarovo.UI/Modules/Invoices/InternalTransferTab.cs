/*
 * Tab page that hands the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Invoices
{
    public class InternalTransferTab : BrarovoTabPage
    {
        public InternalTransferTab(string caption) : base(caption)
        {
        }
    }
}
