/*
 * Tab page that passes the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.IncentiveProgram
{
    public class IncentiveProgramTab : BrarovoTabPage
    {
        public IncentiveProgramTab(string caption) : base(caption)
        {
        }
    }
}
