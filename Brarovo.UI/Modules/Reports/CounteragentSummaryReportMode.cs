/*
 * Three report modes; CounteragentSummaryReportTab passes the chosen name, such as "Client", on as
 * text.
 */
namespace Brarovo.UI.Reports
{
    public enum CounteragentSummaryReportMode
    {
        Summary,
        Client,
        Personnel
    }
}
