/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.Configuration
{
    public class SynchroMonitorTab : BrarovoTabPage
    {
        public SynchroMonitorTab(string caption) : base(caption)
        {
        }
    }
}
