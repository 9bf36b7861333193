/*
 * Tab page that passes the given caption to BrarovoTabPage and adds nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement
{
    public class ProductScalesTab : BrarovoTabPage
    {
        public ProductScalesTab(string caption) : base(caption)
        {
        }
    }
}
