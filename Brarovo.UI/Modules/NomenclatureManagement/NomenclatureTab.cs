/*
 * Tab page that passes number 0 and the product type's name to BrarovoTabPage, or null when no
 * product type is given.
 */
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement
{
    public class NomenclatureTab : BrarovoTabPage
    {
        public NomenclatureTab(string caption, ProductType? productType = null)
            : base(caption, 0, productType?.ToString())
        {
        }
    }
}
