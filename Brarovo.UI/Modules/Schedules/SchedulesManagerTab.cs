/*
 * Tab page that passes a fixed caption from the shared resources to BrarovoTabPage and adds
 * nothing.
 */
using Brarovo.UI.Properties;

namespace Brarovo.UI.Common.Schedules
{
    public class SchedulesManagerTab : BrarovoTabPage
    {
        public SchedulesManagerTab() : base(CommonBackOfficeResources.SchedulesManagerTabCaption)
        {
        }
    }
}
