/*
 * Tab page that passes the caller's caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Invoices
{
    public class IncomingInvoiceTab : BrarovoTabPage
    {
        public IncomingInvoiceTab(string caption) : base(caption)
        {
        }
    }
}
