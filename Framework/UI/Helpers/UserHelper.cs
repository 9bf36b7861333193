using Brarovo.Data;

namespace Brarovo.UI.Common.Helpers
{
    public static class UserHelper
    {
        /// <summary>
        /// False for a user hidden from the lists.
        /// </summary>
        public static bool IsVisible(User user)
        {
            return user != null && user.Visible;
        }
    }
}
