using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// A menu item shown by the user's permissions and its visibility conditions.
    /// </summary>
    public class MenuPermItem : MenuItem
    {
        public enum ItemShowMode
        {
            /// <summary>Any one of the permissions, and any one of the conditions, is enough.</summary>
            HideIfNoPermission,
            /// <summary>All the permissions and all the conditions are needed.</summary>
            HideIfNotEnoughPermission,
            /// <summary>Neither permissions nor conditions are needed.</summary>
            OnlyOnce
        }

        public MenuPermItem(BrarovoTabPage tab, IEnumerable<Permission> permissions = null,
            IEnumerable<IMenuItemVisibleCondition> visibleConditions = null, ItemShowMode showMode = ItemShowMode.HideIfNoPermission)
            : base(tab)
        {
            Init(permissions, visibleConditions, showMode);
        }

        public MenuPermItem(string caption, Action action, IEnumerable<Permission> permissions = null,
            IEnumerable<IMenuItemVisibleCondition> visibleConditions = null, ItemShowMode showMode = ItemShowMode.HideIfNoPermission)
            : base(caption, action)
        {
            Init(permissions, visibleConditions, showMode);
        }

        /// <summary>
        /// Null when the item needs no permission.
        /// </summary>
        public IEnumerable<Permission> PermissionList { get; private set; }

        /// <summary>
        /// Null when the item has no visibility conditions.
        /// </summary>
        public IEnumerable<IMenuItemVisibleCondition> ConditionsList { get; private set; }

        public ItemShowMode ShowMode { get; private set; }

        /// <summary>
        /// Set for the items that show even once the licence has expired.
        /// </summary>
        public bool IsNotLicensed { get; set; }

        private void Init(IEnumerable<Permission> permissions, IEnumerable<IMenuItemVisibleCondition> visibleConditions, ItemShowMode showMode)
        {
            PermissionList = permissions;
            ConditionsList = visibleConditions;
            ShowMode = showMode;
        }
    }
}
