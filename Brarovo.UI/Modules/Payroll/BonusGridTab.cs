/*
 * Tab page that passes the caller's caption straight to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll
{
    public class BonusGridTab : BrarovoTabPage
    {
        public BonusGridTab(string caption) : base(caption)
        {
        }
    }
}
