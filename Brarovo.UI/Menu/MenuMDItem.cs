using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// A menu item of the chain's departments, shown by the chain mode of the main window.
    /// </summary>
    public class MenuMDItem : MenuPermItem
    {
        public enum MultiDepartmentShowMode
        {
            /// <summary>Shown only in the chain's corporate view.</summary>
            OnlyCorporation,
            /// <summary>Shown in both modes; the tab works on the current department.</summary>
            AlwaysCurrentDepartment
        }

        public MenuMDItem(BrarovoTabPage tab, IEnumerable<Permission> permissions, IEnumerable<IMenuItemVisibleCondition> visibleConditions)
            : base(tab, permissions, visibleConditions)
        {
        }

        public MenuMDItem(BrarovoTabPage tab, IEnumerable<Permission> permissions, MultiDepartmentShowMode mode)
            : base(tab, permissions)
        {
            Mode = mode;
        }

        public MenuMDItem(BrarovoTabPage tab, MultiDepartmentShowMode mode)
            : base(tab)
        {
            Mode = mode;
        }

        public MultiDepartmentShowMode Mode { get; private set; }

        /// <summary>
        /// True when the main window's chain mode shows the item; without a main window the
        /// chain's corporate view is assumed.
        /// </summary>
        public bool CheckModeVisible()
        {
            var mainForm = MainFormInstance.MainForm as MainForm;
            return Mode == MultiDepartmentShowMode.AlwaysCurrentDepartment || mainForm == null || mainForm.MainControl.IsCorporateMode;
        }
    }
}
