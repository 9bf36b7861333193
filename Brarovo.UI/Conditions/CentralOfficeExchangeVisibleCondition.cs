using Brarovo.Common;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item when the company exchanges data with a central office.
    /// </summary>
    public class CentralOfficeExchangeVisibleCondition : IMenuItemVisibleCondition
    {
        public bool IsVisible()
        {
            return CompanySetup.IsEnabled("CentralOfficeExchange");
        }
    }
}
