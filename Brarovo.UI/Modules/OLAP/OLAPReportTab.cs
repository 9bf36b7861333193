/*
 * Tab page that encodes the report name and showPresets for BrarovoTabPage as text such as
 * "SALES;True".
 */
namespace Brarovo.UI.Common.OLAP
{
    public class OLAPReportTab : BrarovoTabPage
    {
        /// <summary>
        /// A null report gives ";True" or ";False", because a null string concatenates as empty.
        /// </summary>
        public OLAPReportTab(string caption, OlapReports report, bool showPresets = true, int number = 0)
            : base(caption, number, report?.ToString() + ";" + showPresets)
        {
        }
    }
}
