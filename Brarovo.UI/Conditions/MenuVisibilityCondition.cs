using Brarovo.Common;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the menu pages when the company edits its menus in the back office.
    /// </summary>
    public class MenuVisibilityCondition : IMenuItemVisibleCondition
    {
        public bool IsVisible()
        {
            return CompanySetup.IsEnabled("MenuEditing");
        }
    }
}
