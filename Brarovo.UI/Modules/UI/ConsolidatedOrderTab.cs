/*
 * Tab page that forwards its caption and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    public class ConsolidatedOrderTab : BrarovoTabPage
    {
        public ConsolidatedOrderTab(string caption) : base(caption)
        {
        }
    }
}
