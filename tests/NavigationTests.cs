/*
 * Tests the navigation panel: which groups and items a signed-in user sees according to licence,
 * permissions, show mode and visibility conditions, how group labels and separators follow the
 * shown items, what each built-in condition answers for a given user, and that every menu item
 * builds and its tab opens only once. The constructor signs in and runs the licence check before
 * each test. Dispose disposes any main form the test created and clears the static reference to
 * it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Editions;
using Brarovo.Configuration.DeliverySettings;
using Xunit;
using MenuItem = Brarovo.UI.MenuItem;
using static Brarovo.UI.MenuPermItem.ItemShowMode;

namespace Brarovo.Tests
{
    public class NavigationTests : IDisposable
    {
        public NavigationTests()
        {
            Ui.SignIn();
            LicenseExpirationObserver.Check();
        }

        public void Dispose()
        {
            MainFormInstance.MainForm?.Dispose();
            MainFormInstance.MainForm = null;
        }

        private static MenuPermItem Item(Permission[] permissions, MenuPermItem.ItemShowMode mode, params bool[] conditions)
        {
            // Builds an item with IsNotLicensed set and one condition per bool, each returning
            // that fixed value. An item without IsNotLicensed is hidden in the test below.
            return new MenuPermItem("item", null, permissions, conditions.Select(c => MenuItemVisibleConditionFactory.CreateConditions(() => c).Single()).ToList(), mode) { IsNotLicensed = true };
        }

        private static string Visible()
        {
            // Renders the shown state as 'Group:item,item|Group:...', listing only groups and
            // items whose nav bar counterparts are visible, in panel order.
            return string.Join("|", NavigationPanel.Instance.Groups.Where(g => NavigationPanel.Instance.GetNavBarGroup(g).Visible)
                .Select(g => g.Caption + ":" + string.Join(",", g.Items.Where(i => NavigationPanel.Instance.GetNavBarItem(i).Visible).Select(i => i.Caption))));
        }

        [Fact]
        public void PanelShowsTheEditionsGroupsAsEachUserMaySeeThem()
        {
            var main = new MainForm();
            // Building the main window must produce these thirteen group keys in this exact order.
            Assert.Equal("Corporation,Retail,GoodsAndStores,PriceList,Production,Staff,Finances,Counteragents,Reports,DiscountSystem,DataExchange,Administration,Journals",
                string.Join(",", NavigationPanel.Instance.Groups.Select(g => g.Key)));
            // Here the admin sees three Administration items. After signing in as the cashier,
            // only Remote support remains.
            Assert.Equal("Administration:Program language,License,Remote support", Visible());
            Ui.SignIn("cashier");
            Assert.Equal("Administration:Remote support", Visible());
        }

        [Fact]
        public void ItemsShowByLicencePermissionsAndConditions()
        {
            Ui.SignIn("cashier");
            var sales = Permission.CAN_ACCESS_SALES;
            var finances = Permission.CAN_ACCESS_FINANCES;
            // The cashier holds sales access but not finances access, as the condition test below
            // shows. Finances alone under HideIfNoPermission hides the item, and sales with
            // finances under HideIfNotEnoughPermission hides it too. Null or empty permissions
            // always show the item, since HasPermission(null) is true.
            Assert.False(NavigationPanelFullHelper.CheckItemVisible(new MenuPermItem("item", null)));
            Assert.True(NavigationPanelFullHelper.CheckItemVisible(Item(new[] { sales, finances }, HideIfNoPermission, false, true)));
            Assert.True(NavigationPanelFullHelper.CheckItemVisible(Item(new Permission[0], HideIfNoPermission)));
            Assert.False(NavigationPanelFullHelper.CheckItemVisible(Item(new[] { finances }, HideIfNoPermission)));
            Assert.False(NavigationPanelFullHelper.CheckItemVisible(Item(new[] { sales }, HideIfNoPermission, false)));
            Assert.False(NavigationPanelFullHelper.CheckItemVisible(Item(new[] { sales, finances }, HideIfNotEnoughPermission)));
            Assert.False(NavigationPanelFullHelper.CheckItemVisible(Item(new[] { sales }, HideIfNotEnoughPermission, true, false)));
            Assert.True(NavigationPanelFullHelper.CheckItemVisible(Item(new[] { finances }, OnlyOnce, false)));
            Assert.True(NavigationPanelFullHelper.CheckItemVisible(Item(null, HideIfNoPermission)));
            Assert.True(ServerSession.CurrentSession.GetCurrentUser().HasPermission(null));
        }

        [Fact]
        public void GroupsShowLabelsOnlyOverShownItemsAndHideSeparators()
        {
            var later = false;
            // Group G mixes labels, a separator and items. Label B's only item depends on later,
            // and label C needs finances access.
            var group = new MenuPermGroup("G", Permission.CAN_ACCESS_SALES, new BaseMenuItem[]
            {
                new MenuPermSubGroupLabel("A"), Item(null, HideIfNoPermission), new MenuSeparator(),
                new MenuPermSubGroupLabel("B"), new MenuPermItem("later", null, null, MenuItemVisibleConditionFactory.CreateConditions(() => later)) { IsNotLicensed = true },
                new MenuPermSubGroupLabel("C", Permission.CAN_ACCESS_FINANCES), Item(null, HideIfNoPermission)
            }, "G");
            // H holds one corporation-only item, which stays visible for both users.
            var other = new MenuPermGroup("H", new BaseMenuItem[] { new MenuMDItem(new BrarovoTabPage("md"), MenuMDItem.MultiDepartmentShowMode.OnlyCorporation) { IsNotLicensed = true } }, "H");
            NavigationPanel.Instance.Build(new NavBarControl(), new[] { group, other });
            // The admin sees A and C with their items. B is left out because its only item is
            // hidden, and the separator is never listed.
            Assert.Equal("G:A,item,C,item|H:md", Visible());
            Ui.SignIn("cashier");
            // The cashier loses label C, which needs finances access.
            Assert.Equal("G:A,item|H:md", Visible());
            later = true;
            // ShowGroup with true leaves the shown items unchanged even though 'later' now passes.
            // With false, label B and 'later' appear.
            NavigationPanelFullHelper.ShowGroup(group, true);
            Assert.Equal("G:A,item|H:md", Visible());
            NavigationPanelFullHelper.ShowGroup(group, false);
            Assert.Equal("G:A,item,B,later|H:md", Visible());
            // A group condition that is false hides all of G, and H stays.
            group.ItemVisibleCondition = MenuItemVisibleConditionFactory.CreateConditions(() => false).Single();
            NavigationPanelFullHelper.ShowGroup(group, false);
            Assert.Equal("H:md", Visible());
        }

        [Fact]
        public void ConditionsAnswerFromSettingsUserAndMachine()
        {
            Ui.SignIn("cashier");
            // The cashier's answers, in order: true for the sales permission, for the IT e-invoice
            // regional feature built with false, for MenuVisibilityCondition, for
            // BackOfficeLiteExcludedItemVisible and for ItemVisibleIfChainOrRmsHasPos. All other
            // conditions are false, including the same regional feature built without the false
            // argument.
            Assert.Equal("False True False True True True True False False False False False False False",
                string.Join(" ", new IMenuItemVisibleCondition[]
                {
                    new LimitUserSettingsAccessVisibileCondition(), new UserHasPermissionVisibleCondition(Permission.CAN_ACCESS_SALES),
                    new UserHasPermissionVisibleCondition(Permission.CAN_ACCESS_FINANCES), new RegionalFeatureVisibleCondition(RegionalFeatureId.IT_EINVOICE, false),
                    new MenuVisibilityCondition(), new BackOfficeLiteExcludedItemVisible(), ItemVisibleIfChainOrRmsHasPos.Instance,
                    DeliveryMenuItemVisibleConditions.DeliveryItemsVisibleCondition, new KonturConnectionSettingsVisibleCondition(), new FranchiseVisibleCondition(),
                    new RKeeperItemVisible(false), new FrontNetVisibleCondition(), new BraratroDJVisibleCondition(), new RegionalFeatureVisibleCondition(RegionalFeatureId.IT_EINVOICE)
                }.Select(c => c.IsVisible())));
            // Signed in as the default user, the user-settings condition and the central office
            // exchange condition both turn true.
            Ui.SignIn();
            Assert.True(new LimitUserSettingsAccessVisibileCondition().IsVisible());
            Assert.True(new CentralOfficeExchangeVisibleCondition().IsVisible());
        }

        [Fact]
        public void EveryItemBuildsAndItsTabOpensOnceWithItsArguments()
        {
            var main = new MainForm();
            // Reads every public static property of NavigationPanelFullHelper and every property
            // of ChainNavigationPanelFullHelper as menu items. The remote-mode item is added
            // separately because it is built by a method with an argument.
            var items = typeof(NavigationPanelFullHelper).GetProperties(BindingFlags.Static | BindingFlags.Public)
                .Concat(typeof(ChainNavigationPanelFullHelper).GetProperties())
                .Select(p => (BaseMenuItem)p.GetValue(null))
                .Concat(new[] { NavigationPanelFullHelper.AdministrationRunTeamViewer(BackVisualizationMode.Remoting) }).ToList();
            var tabs = items.OfType<MenuItem>().Where(i => i.Tab != null).ToList();
            // Every item with a tab is clicked twice, so a second click must not open a second
            // page.
            tabs.ForEach(i => i.Click());
            tabs.ForEach(i => i.Click());
            var pages = Ui.All<TabControl>(main).Single().TabPages;
            // One page per distinct tab id plus the start page. Union drops duplicate ids, so
            // items sharing a tab count once.
            Assert.Equal(tabs.Select(i => i.Tab.Id).Union(new[] { "StartPage" }).Count(), pages.Count);
            // Exactly three items, subgroup labels aside, must have neither a tab nor an action.
            Assert.Equal(3, items.OfType<MenuItem>().Count(i => i.Tab == null && i.Action == null && !(i is MenuPermSubGroupLabel)));
            Assert.Equal(625, NavigationPanelFullHelper.IndependentPriceList.Tab.Number);
            Assert.IsType<Brarovo.UI.MenuManagement.PriceLists.IndependentPriceListControl>(NavigationPanelFullHelper.IndependentPriceList.Tab.CreateControl());
            Assert.Equal(218, ChainNavigationPanelFullHelper.CorporationConceptions.Tab.Number);
        }
    }
}
