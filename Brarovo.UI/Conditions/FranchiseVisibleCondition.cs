using Brarovo.Common;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item when the company runs franchises.
    /// </summary>
    public class FranchiseVisibleCondition : IMenuItemVisibleCondition
    {
        public bool IsVisible()
        {
            return CompanySetup.IsEnabled("Franchise");
        }
    }
}
