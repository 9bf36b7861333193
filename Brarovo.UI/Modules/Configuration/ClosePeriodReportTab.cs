/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.Configuration
{
    public class ClosePeriodReportTab : BrarovoTabPage
    {
        public ClosePeriodReportTab(string caption) : base(caption)
        {
        }
    }
}
