/*
 * Tab page that passes the given caption to BrarovoTabPage, adding nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.MedicalBook
{
    public class MedicalBooksReportTab : BrarovoTabPage
    {
        public MedicalBooksReportTab(string caption) : base(caption)
        {
        }
    }
}
