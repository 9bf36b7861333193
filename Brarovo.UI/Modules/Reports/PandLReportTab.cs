/*
 * Tab page that passes the given caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports
{
    public class PandLReportTab : BrarovoTabPage
    {
        public PandLReportTab(string caption) : base(caption)
        {
        }
    }
}
