using Brarovo.Common;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item unless the company limits the users' access to settings; a system administrator always sees it.
    /// </summary>
    public class LimitUserSettingsAccessVisibileCondition : IMenuItemVisibleCondition
    {
        public bool IsVisible()
        {
            return !CompanySetup.IsEnabled("LimitUserSettingsAccess") || ServerSession.CurrentSession.GetCurrentUser()?.SystemAdministrator == true;
        }
    }
}
