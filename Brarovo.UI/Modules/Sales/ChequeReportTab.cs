/*
 * Tab page that passes the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports.Sales
{
    public class ChequeReportTab : BrarovoTabPage
    {
        public ChequeReportTab(string caption) : base(caption)
        {
        }
    }
}
