using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// A group shown by a permission and a condition of its own besides its items.
    /// </summary>
    public class MenuPermGroup : MenuGroup
    {
        public MenuPermGroup(string caption, BaseMenuItem[] items, string key) : base(caption, items, key)
        {
        }

        public MenuPermGroup(string caption, Permission permission, BaseMenuItem[] items, string key) : base(caption, items, key)
        {
            Permission = permission;
        }

        /// <summary>
        /// Null when the group needs no permission.
        /// </summary>
        public Permission Permission { get; private set; }

        /// <summary>
        /// Null when the group has no condition.
        /// </summary>
        public IMenuItemVisibleCondition ItemVisibleCondition { get; set; }
    }
}
