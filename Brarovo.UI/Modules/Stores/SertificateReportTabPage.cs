/*
 * Tab page that passes the given caption to BrarovoTabPage, adding nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports.Stores
{
    public class SertificateReportTabPage : BrarovoTabPage
    {
        public SertificateReportTabPage(string caption) : base(caption)
        {
        }
    }
}
