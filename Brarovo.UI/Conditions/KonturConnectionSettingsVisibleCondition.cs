using Brarovo.Common;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item when the company exchanges documents by EDI.
    /// </summary>
    public class KonturConnectionSettingsVisibleCondition : IMenuItemVisibleCondition
    {
        public bool IsVisible()
        {
            return CompanySetup.IsEnabled("EdiExchange");
        }
    }
}
