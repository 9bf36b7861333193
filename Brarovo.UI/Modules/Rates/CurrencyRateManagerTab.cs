/*
 * Tab page that forwards the given caption to BrarovoTabPage, nothing more.
 */
using Brarovo.UI.Common;

namespace Brarovo.UI.Currencies.Rates
{
    public class CurrencyRateManagerTab : BrarovoTabPage
    {
        public CurrencyRateManagerTab(string caption) : base(caption)
        {
        }
    }
}
