/*
 * Tab page that can be created only through CreateDefault, because the constructor is private;
 * CreateDefault always supplies the fixed caption from the shared back-office resources.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.Reports.Sales
{
    public class SalesReportTab : BrarovoTabPage
    {
        private SalesReportTab(string caption) : base(caption)
        {
        }

        public static SalesReportTab CreateDefault()
        {
            return new SalesReportTab(CommonBackOfficeResources.SalesReportTabCaption);
        }
    }
}
