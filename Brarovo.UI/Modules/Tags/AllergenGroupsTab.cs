/*
 * Tab page that forwards the caller's caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement.Tags
{
    public class AllergenGroupsTab : BrarovoTabPage
    {
        public AllergenGroupsTab(string caption) : base(caption)
        {
        }
    }
}
