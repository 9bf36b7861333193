/*
 * Tab page that forwards the caption it receives and adds no other members.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement.SourceNature
{
    public class SourceNaturesListTab : BrarovoTabPage
    {
        public SourceNaturesListTab(string caption) : base(caption)
        {
        }
    }
}
