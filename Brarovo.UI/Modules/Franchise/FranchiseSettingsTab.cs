/*
 * Tab page that forwards the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Franchise
{
    public class FranchiseSettingsTab : BrarovoTabPage
    {
        public FranchiseSettingsTab(string caption) : base(caption)
        {
        }
    }
}
