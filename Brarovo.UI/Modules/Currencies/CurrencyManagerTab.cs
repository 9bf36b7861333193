/*
 * A tab page that passes the given caption to BrarovoTabPage.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Currencies
{
    public class CurrencyManagerTab : BrarovoTabPage
    {
        public CurrencyManagerTab(string caption) : base(caption)
        {
        }
    }
}
