/*
 * Tab page that forwards both the caller's caption and number unchanged to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement
{
    public class ProductItemCategoryManagerTab : BrarovoTabPage
    {
        public ProductItemCategoryManagerTab(string caption, int number) : base(caption, number)
        {
        }
    }
}
