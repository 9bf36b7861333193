/*
 * Tab page that passes number 0 and the mode's name, for example "Personnel", to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports
{
    public class CounteragentSummaryReportTab : BrarovoTabPage
    {
        public CounteragentSummaryReportTab(string caption, CounteragentSummaryReportMode mode)
            : base(caption, 0, mode.ToString())
        {
        }
    }
}
