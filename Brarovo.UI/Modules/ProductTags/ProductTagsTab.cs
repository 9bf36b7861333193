/*
 * Tab page that passes the given caption to BrarovoTabPage unchanged.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement.ProductTags
{
    public class ProductTagsTab : BrarovoTabPage
    {
        public ProductTagsTab(string caption) : base(caption)
        {
        }
    }
}
