using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// A menu item of the full editions that the lite edition leaves out; the chain edition shows
    /// it by its permissions and conditions like any other.
    /// </summary>
    public class MenuBraratroLiteExcludedPermItem : MenuPermItem
    {
        public MenuBraratroLiteExcludedPermItem(BrarovoTabPage tab, IEnumerable<Permission> permissions = null,
            IEnumerable<IMenuItemVisibleCondition> visibleConditions = null)
            : base(tab, permissions, visibleConditions)
        {
        }

        public MenuBraratroLiteExcludedPermItem(BrarovoTabPage tab, IEnumerable<Permission> permissions, ItemShowMode showMode,
            IEnumerable<IMenuItemVisibleCondition> visibleConditions = null)
            : base(tab, permissions, visibleConditions, showMode)
        {
        }

        public MenuBraratroLiteExcludedPermItem(string caption, Action action, IEnumerable<Permission> permissions = null,
            IEnumerable<IMenuItemVisibleCondition> visibleConditions = null)
            : base(caption, action, permissions, visibleConditions)
        {
        }
    }
}
