/*
 * Keeps one panel for the program that turns menu groups into controls of a DevExpress nav bar and
 * remembers which control belongs to which group and item. Build fills the control and the two
 * maps, and clicks on a control reach the item's Click. ApplyVisibility runs after each Build and
 * at each sign-in, and does nothing until Build has given it a nav bar.
 */
using System.Collections.Generic;
using DevExpress.XtraNavBar;
using Brarovo.Data;
using Brarovo.UI.Editions;

namespace Brarovo.UI
{
    /// <summary>
    /// The main window's navigation panel: the edition's groups with their items, which open
    /// their tab or run their action when clicked.
    /// </summary>
    public class NavigationPanel
    {
        private readonly Dictionary<MenuGroup, NavBarGroup> groups = new Dictionary<MenuGroup, NavBarGroup>();
        /// <summary>
        /// Keyed by item instance, so an item listed twice keeps only its last control here.
        /// </summary>
        private readonly Dictionary<BaseMenuItem, NavBarItem> items = new Dictionary<BaseMenuItem, NavBarItem>();
        private NavBarControl navBar;

        public static NavigationPanel Instance { get; } = new NavigationPanel();

        private NavigationPanel()
        {
            // Registered once for the singleton's lifetime; a sign-in before Build finds no nav
            // bar and returns.
            ServerSession.CurrentSession.SignedIn += (sender, args) => ApplyVisibility();
        }

        public IEnumerable<MenuGroup> Groups
        {
            get { return groups.Keys; }
        }

        /// <summary>
        /// Shows the groups in the nav bar in their order, each with its items, then applies their
        /// visibility.
        /// </summary>
        public void Build(NavBarControl control, IEnumerable<MenuGroup> menuGroups)
        {
            navBar = control;
            groups.Clear();
            items.Clear();
            // Clearing the control as well as the maps keeps a second Build from leaving the old
            // groups and items on screen.
            navBar.Groups.Clear();
            navBar.Items.Clear();
            foreach (var group in menuGroups)
            {
                var navGroup = new NavBarGroup(group.Caption);
                navBar.Groups.Add(navGroup);
                groups[group] = navGroup;
                foreach (var item in group.Items)
                {
                    // Tag keeps the menu item reachable from the control.
                    var navItem = new NavBarItem(item is MenuSeparator ? "—" : item.Caption) { Tag = item };
                    // Items that are not a MenuItem do nothing when clicked.
                    navItem.LinkClicked += (sender, args) => (item as MenuItem)?.Click();
                    navBar.Items.Add(navItem);
                    navGroup.ItemLinks.Add(navItem);
                    items[item] = navItem;
                }
            }
            ApplyVisibility();
        }

        /// <summary>
        /// Applies each group's visibility rules again.
        /// </summary>
        public void ApplyVisibility()
        {
            if (navBar == null)
            {
                return;
            }
            // Batches the redraw of every group's changes into one.
            navBar.BeginUpdate();
            foreach (var group in groups.Keys)
            {
                NavigationPanelFullHelper.ShowGroup(group, false);
            }
            navBar.EndUpdate();
        }

        public NavBarGroup GetNavBarGroup(MenuGroup group)
        {
            NavBarGroup navGroup;
            return groups.TryGetValue(group, out navGroup) ? navGroup : null;
        }

        public NavBarItem GetNavBarItem(BaseMenuItem item)
        {
            NavBarItem navItem;
            return items.TryGetValue(item, out navItem) ? navItem : null;
        }
    }
}
