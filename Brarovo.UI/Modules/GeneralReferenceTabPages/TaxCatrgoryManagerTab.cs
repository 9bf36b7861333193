/*
 * Tab page that forwards the given caption to BrarovoTabPage and defines no other members.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.GeneralReferenceTabPages
{
    public class TaxCatrgoryManagerTab : BrarovoTabPage
    {
        public TaxCatrgoryManagerTab(string caption) : base(caption)
        {
        }
    }
}
