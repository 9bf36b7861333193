/*
 * Tab page that forwards the caller's caption to BrarovoTabPage and defines nothing else.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement
{
    public class OuterEconomicActivityNomenclatureTab : BrarovoTabPage
    {
        public OuterEconomicActivityNomenclatureTab(string caption) : base(caption)
        {
        }
    }
}
