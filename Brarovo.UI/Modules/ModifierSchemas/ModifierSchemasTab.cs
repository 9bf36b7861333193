/*
 * Tab page that forwards the caption it receives to BrarovoTabPage and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement.ModifierSchemas
{
    public class ModifierSchemasTab : BrarovoTabPage
    {
        public ModifierSchemasTab(string caption) : base(caption)
        {
        }
    }
}
