using Brarovo.Common;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item for a chain, or for a restaurant with cash registers.
    /// </summary>
    public class ItemVisibleIfChainOrRmsHasPos : IMenuItemVisibleCondition
    {
        public static readonly ItemVisibleIfChainOrRmsHasPos Instance = new ItemVisibleIfChainOrRmsHasPos();

        public bool IsVisible()
        {
            return CompanySetup.Edition == "Chain" || CompanySetup.IsEnabled("HasPos");
        }
    }
}
