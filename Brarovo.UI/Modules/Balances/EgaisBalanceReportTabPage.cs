/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Egais.Balances
{
    public class EgaisBalanceReportTabPage : BrarovoTabPage
    {
        public EgaisBalanceReportTabPage(string caption) : base(caption)
        {
        }
    }
}
