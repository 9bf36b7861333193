/*
 * Tab page that passes a fixed caption from the shared back-office resources to BrarovoTabPage and
 * adds no behaviour.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.Configuration.DeliverySettings.TerminalsWorkloadReport
{
    public class TerminalWorkloadReportTabPage : BrarovoTabPage
    {
        public TerminalWorkloadReportTabPage()
            : base(CommonBackOfficeResources.TerminalWorkloadReportTabPageCaption)
        {
        }
    }
}
