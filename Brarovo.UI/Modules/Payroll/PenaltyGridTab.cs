/*
 * Tab page that hands the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll
{
    public class PenaltyGridTab : BrarovoTabPage
    {
        public PenaltyGridTab(string caption) : base(caption)
        {
        }
    }
}
