/*
 * Tab page that sends number 0 and both flags as text, for example "True;False", to
 * BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Payroll
{
    public class PenaltyOrBonusTab : BrarovoTabPage
    {
        public PenaltyOrBonusTab(string caption, bool showPenalties, bool showBonuses)
            : base(caption, 0, showPenalties + ";" + showBonuses)
        {
        }
    }
}
