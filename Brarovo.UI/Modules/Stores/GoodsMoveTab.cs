/*
 * Tab page that forwards its caption and adds no behaviour.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Reports.Stores
{
    public class GoodsMoveTab : BrarovoTabPage
    {
        public GoodsMoveTab(string caption) : base(caption)
        {
        }
    }
}
