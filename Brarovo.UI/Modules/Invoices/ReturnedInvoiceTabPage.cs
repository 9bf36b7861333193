/*
 * Tab page that passes the given caption to BrarovoTabPage, adding nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Invoices
{
    public class ReturnedInvoiceTabPage : BrarovoTabPage
    {
        public ReturnedInvoiceTabPage(string caption) : base(caption)
        {
        }
    }
}
