/*
 * Tab page that forwards the given caption to BrarovoTabPage, nothing more.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    public class ProductionOrderBlankTabControl : BrarovoTabPage
    {
        public ProductionOrderBlankTabControl(string caption) : base(caption)
        {
        }
    }
}
