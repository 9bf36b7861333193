/*
 * Tab page that passes the given caption to BrarovoTabPage, adding nothing.
 */
using Brarovo.UI.Common;

namespace Brarovo.Configuration.Evotor
{
    public class ExternalCashRegisterTab : BrarovoTabPage
    {
        public ExternalCashRegisterTab(string caption) : base(caption)
        {
        }
    }
}
