/*
 * Tab page that forwards the caption it is given and adds no other members.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Invoices
{
    public class IncomingReturnedInvoiceTabPage : BrarovoTabPage
    {
        public IncomingReturnedInvoiceTabPage(string caption) : base(caption)
        {
        }
    }
}
