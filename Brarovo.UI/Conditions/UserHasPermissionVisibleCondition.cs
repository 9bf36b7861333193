using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item when the signed-in user holds the permission.
    /// </summary>
    public class UserHasPermissionVisibleCondition : IMenuItemVisibleCondition
    {
        private readonly Permission permission;

        public UserHasPermissionVisibleCondition(Permission permission)
        {
            this.permission = permission;
        }

        public bool IsVisible()
        {
            return ServerSession.CurrentSession.GetCurrentUser()?.HasPermission(permission) == true;
        }
    }
}
