/*
 * Tab page that forwards the given caption and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.NomenclatureManagement
{
    public class MeasureUnitsListTab : BrarovoTabPage
    {
        public MeasureUnitsListTab(string caption) : base(caption)
        {
        }
    }
}
