/*
 * Empty DevExpress user control that has only a parameterless constructor.
 */
using DevExpress.XtraEditors;

namespace Brarovo.UI.SalesAnalysis
{
    public class SalesAnalysisControl : XtraUserControl
    {
        public SalesAnalysisControl()
        {
        }
    }
}
