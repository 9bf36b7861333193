/*
 * Tab page that forwards the caller's caption to BrarovoTabPage and adds nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports
{
    public class CustomizeReportTabPage : BrarovoTabPage
    {
        public CustomizeReportTabPage(string caption) : base(caption)
        {
        }
    }
}
