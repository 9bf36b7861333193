/*
 * Tab page that forwards its caption and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports
{
    public class UserReportTab : BrarovoTabPage
    {
        public UserReportTab(string caption) : base(caption)
        {
        }
    }
}
