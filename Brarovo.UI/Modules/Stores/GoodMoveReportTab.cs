/*
 * Tab page that passes the given caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports.Stores
{
    public class GoodMoveReportTab : BrarovoTabPage
    {
        public GoodMoveReportTab(string caption) : base(caption)
        {
        }
    }
}
