/*
 * Tab page that passes the given caption to BrarovoTabPage and adds no members.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement.OuterProductsManager
{
    public class OuterProductsTab : BrarovoTabPage
    {
        public OuterProductsTab(string caption) : base(caption)
        {
        }
    }
}
