using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// The heading of the items that follow it in a group, up to the next heading.
    /// </summary>
    public class MenuPermSubGroupLabel : MenuPermItem
    {
        public MenuPermSubGroupLabel(string caption, Permission permission = null) : base(caption, null)
        {
            Permission = permission;
        }

        /// <summary>
        /// The permission the items under the label need; null for none.
        /// </summary>
        public Permission Permission { get; private set; }

        /// <summary>
        /// Null when the label has no conditions.
        /// </summary>
        public IEnumerable<IMenuItemVisibleCondition> ItemVisibleConditions { get; set; }
    }
}
