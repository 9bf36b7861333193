/*
 * Tab page that passes the given caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Egais.Unseal
{
    public class EgaisUnsealReportTabPage : BrarovoTabPage
    {
        public EgaisUnsealReportTabPage(string caption) : base(caption)
        {
        }
    }
}
