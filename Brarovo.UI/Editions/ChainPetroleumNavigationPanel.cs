/*
 * Defines the chain edition's navigation menu as data: GetMenuGroups returns an array of
 * MenuPermGroup objects in display order. Each group pairs a title resource, an optional group
 * permission, a list of entries and a string key. The entries mix items from the shared
 * NavigationPanelFullHelper, chain-only items from ChainNavigationPanelFullHelper, MenuSeparator
 * objects and MenuPermSubGroupLabel headings, some of which carry their own permission. Each
 * chain-only property wraps a freshly constructed tab control, or an action, in a MenuPermItem or
 * MenuMDItem, together with the permissions, visibility conditions and show mode that item
 * requires. The only shared state touched is MainFormInstance.MainForm, which the chain-mode
 * action reads when it runs.
 */
using Brarovo.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Certificates;
using Brarovo.UI.Common;
using Brarovo.UI.DbMaintenance;
using Brarovo.UI.NomenclatureManagement.Conceptions;
using Brarovo.UI.PrintTemplates.Manager;
using Brarovo.UI.Properties;

namespace Brarovo.UI.Editions
{
    /// <summary>
    /// Полная верстка панели навигации.
    /// </summary>
    internal class ChainPetroleumNavigationPanel
    {
        /// <summary>
        /// Builds the chain back office's navigation groups in display order; the last argument of
        /// each group is its string key. The corporation, administration and journal groups are
        /// built without a group permission, so only their items' own permissions decide what
        /// shows. Items such as DocInternalInvoicesMenuItem, ReportPeriodSales and
        /// CorporationSynchroMonitor appear in more than one group on purpose, so a change to a
        /// shared helper property affects every group that lists it.
        /// </summary>
        internal static MenuPermGroup[] GetMenuGroups()
        {
            // Each helper property is a getter that builds a new item, so every call here yields a
            // separate instance even when the same property is listed in several groups.
            return new []
            {
               new MenuPermGroup(ChainBackOfficeResources.NavigationPanelGroupCorporation, new []
               {
                   ChainNavigationPanelFullHelper.CorporationChangeChainMode,
                   ChainNavigationPanelFullHelper.CorporationControl,
                   ChainNavigationPanelFullHelper.CorporationClosePeriodReport,
                   ChainNavigationPanelFullHelper.CorporationSynchroMonitor,
                   ChainNavigationPanelFullHelper.CorporationConceptions
               }, "Corporation"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupRetailSales, Permission.CAN_ACCESS_SALES, new []
            {
                ChainNavigationPanelFullHelper.CashSessions,
                new MenuSeparator(),
                NavigationPanelFullHelper.PayInOut,
                NavigationPanelFullHelper.PaymentTypes,
                NavigationPanelFullHelper.DeletionReasons,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelSubGroupRetailSalesReport, Permission.CAN_ACCESS_SALES_REPORTS),
                NavigationPanelFullHelper.ReportPeriodSales,
                NavigationPanelFullHelper.ReportSalesOlap,
                NavigationPanelFullHelper.ReportCheque,
                NavigationPanelFullHelper.AlcoholDeclaration,
                NavigationPanelFullHelper.AlcoholDeclarationJournal                                 
            },"Retail"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupGoodsAndStore, Permission.CAN_ACCESS_INVENTORY, new []
            {
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelSubGroupNomenclature, Permission.CAN_VIEW_NOMENCLATURE),
                NavigationPanelFullHelper.NomenclatureGoods,
                NavigationPanelFullHelper.NomenclatureDish,
                NavigationPanelFullHelper.NomenclaturePrepared,
                NavigationPanelFullHelper.NomenclatureModifier,
                NavigationPanelFullHelper.Nomenclature,                
                NavigationPanelFullHelper.SourceNatures,
                NavigationPanelFullHelper.MeasureUnits,
                NavigationPanelFullHelper.AccountingCategory,                
                NavigationPanelFullHelper.SuppliersMenuItem,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelSubGroupDocuments),
                NavigationPanelFullHelper.DocInvoiceMenuItem,
                NavigationPanelFullHelper.DocReturnedInvoiceMenuItem,
                NavigationPanelFullHelper.DocIncomingReturnedInvoiceMenuItem,                
                NavigationPanelFullHelper.DocInventoryMenuItem,
                NavigationPanelFullHelper.DocWriteOffMenuItem,
                NavigationPanelFullHelper.DocInternalInvoicesMenuItem,
                NavigationPanelFullHelper.DocProductionMenuItem,
                NavigationPanelFullHelper.DocTransformationMenuItem,
                NavigationPanelFullHelper.DocumentDisassembleMenuItem,
                NavigationPanelFullHelper.DocSalesMenuItem,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelSubGroupGoodsAndStoreReport, Permission.CAN_VIEW_STORE_REST),
                NavigationPanelFullHelper.ReportStoreBalance,
                NavigationPanelFullHelper.ReportGoodsMove,
                NavigationPanelFullHelper.ReportGoodMove,
                NavigationPanelFullHelper.ReportPeriodSales,
                NavigationPanelFullHelper.ReportTorg29,
                NavigationPanelFullHelper.ReportCertificate,
                NavigationPanelFullHelper.ReportIngridientEntry,
                NavigationPanelFullHelper.ReportSuppliersPriceList,
                NavigationPanelFullHelper.ReportCustomize,
            }, "GoodsAndStores"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupPriceList, Permission.CAN_ACCESS_MENU_ORDERS, new []
            {
                NavigationPanelFullHelper.PriceListMenuChanges,
                NavigationPanelFullHelper.MenuTemplates,                
                NavigationPanelFullHelper.PriceListMenuReport,
                NavigationPanelFullHelper.PriceListPriceCategories,
                NavigationPanelFullHelper.ConsolidatedPriceList
            }, "PriceList"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupProduction, Permission.CAN_ACCESS_PRODUCTION, new []
            {
                NavigationPanelFullHelper.ProductionOrder,
                ChainNavigationPanelFullHelper.ConsolidatedOrder,
                ChainNavigationPanelFullHelper.ProductionOrderBlank,
                NavigationPanelFullHelper.PreparedRegister,
                NavigationPanelFullHelper.DocInternalInvoicesMenuItem,
                NavigationPanelFullHelper.DocProductionMenuItem,
                NavigationPanelFullHelper.DocTransformationMenuItem,
                NavigationPanelFullHelper.DocSalesMenuItem,
            }, "Production"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupPersonnel, Permission.CAN_ACCESS_PERSONNEL, new []
            {
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelSubGroupPersonnelDirectory),
                NavigationPanelFullHelper.PersonnelEmployees,
                NavigationPanelFullHelper.PersonnelRoles,
                NavigationPanelFullHelper.PersonnelSessionTimetable,
                NavigationPanelFullHelper.PersonnelAttendanceType,
                NavigationPanelFullHelper.PersonnelPenaltyType,
                NavigationPanelFullHelper.PersonnelBonusType,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelSubGroupPersonnelJournal, Permission.CAN_VIEW_EMPLOYEES_JOURNAL),
                NavigationPanelFullHelper.PersonnelSchedule,
                NavigationPanelFullHelper.PlanningSchedule,
                NavigationPanelFullHelper.SetSessionsToEmployee,
                NavigationPanelFullHelper.PersonnelAttendance,
                NavigationPanelFullHelper.PersonnelPenalty,
                NavigationPanelFullHelper.PersonnelBonus,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelSubGroupPersonnelReports, Permission.CAN_READ_EMPLOYEES_PAYMENT),
                NavigationPanelFullHelper.ReportUser,
                NavigationPanelFullHelper.ReportSalary,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelSubGroupPersonnelPreference),
                NavigationPanelFullHelper.PersonnelPermission,
                NavigationPanelFullHelper.PersonnelMotivationPrograms
            }, "Staff"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupFinances, Permission.CAN_ACCESS_FINANCES, new BaseMenuItem[]
            {
                NavigationPanelFullHelper.FinancesChartOfAccounts,
                NavigationPanelFullHelper.FinancesCashBook,                
                NavigationPanelFullHelper.DocInServiceMenuItem,
                NavigationPanelFullHelper.DocOutServiceMenuItem,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelSubGroupNomenclature),
                NavigationPanelFullHelper.FinancesCashFlowCategories,
                NavigationPanelFullHelper.ServiceGoods,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelMenuItemPayments),
                NavigationPanelFullHelper.FinancesUnpaidInvoices,
                NavigationPanelFullHelper.FinancesUnpaidOutgoingDocuments,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelMenuItemPlanning),
                NavigationPanelFullHelper.BudgetFlow,
                new MenuPermSubGroupLabel(CommonBackOfficeResources.NavigationPanelGroupReports),
                NavigationPanelFullHelper.ReportPandL,
                NavigationPanelFullHelper.ReportBalanceSheet,  
                NavigationPanelFullHelper.FinancesCashFlowReport, 
                NavigationPanelFullHelper.ReportTransactionsOlap,
                NavigationPanelFullHelper.FinancesConsolidatedCashBook, 
            }, "Finances"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupCountaragents, Permission.CAN_ACCESS_COUNTERAGENTS, new BaseMenuItem[]
            {
                NavigationPanelFullHelper.SuppliersSubGroup,
                NavigationPanelFullHelper.SuppliersMenuItem,
                NavigationPanelFullHelper.CounteragentSuppliersSummaryReport,
                new MenuSeparator(),
                NavigationPanelFullHelper.GuestsSubGroup,
                NavigationPanelFullHelper.GuestsMenuItem,
                NavigationPanelFullHelper.CounteragentGuestsSummaryReport,
                new MenuSeparator(),
                NavigationPanelFullHelper.PersEmployeesSubGroup,
                NavigationPanelFullHelper.PersonnelEmployees,
                NavigationPanelFullHelper.CounteragentPersonnelSummaryReport
            }, "Counteragents"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupReports, Permission.CAN_ACCESS_REPORTS, new []
            {
                NavigationPanelFullHelper.ReportGroupFinances,
                NavigationPanelFullHelper.ReportBalanceSheet,
                NavigationPanelFullHelper.FinancesCashFlowReport,
                NavigationPanelFullHelper.ReportPandL,
                NavigationPanelFullHelper.BudgetFlow,
                NavigationPanelFullHelper.ReportTransactionsOlap,
                NavigationPanelFullHelper.ReportGroupStores,
                NavigationPanelFullHelper.ReportStoreBalance,
                NavigationPanelFullHelper.ReportGoodsMove,
                NavigationPanelFullHelper.ReportGoodMove,
                NavigationPanelFullHelper.ReportCostPrice,
                NavigationPanelFullHelper.ReportTorg29,
                NavigationPanelFullHelper.ReportCertificate,
                NavigationPanelFullHelper.ReportIngridientEntry,
                NavigationPanelFullHelper.ReportSuppliersPriceList,
                NavigationPanelFullHelper.ReportCustomize,
                NavigationPanelFullHelper.ReportGroupSales,
                NavigationPanelFullHelper.ReportPeriodSales,
                NavigationPanelFullHelper.ReportNotSoldItems,
                NavigationPanelFullHelper.ReportSalesOlap,
                NavigationPanelFullHelper.ReportCheque,
                NavigationPanelFullHelper.ReportGroupCounteragents,
                NavigationPanelFullHelper.ReportUser,
                NavigationPanelFullHelper.ReportSalary,
                NavigationPanelFullHelper.CounteragentPersonnelSummaryReport,
                NavigationPanelFullHelper.CounteragentSuppliersSummaryReport,
                NavigationPanelFullHelper.CounteragentGuestsSummaryReport,
            }, "Reports"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupDiscountSystem, Permission.CAN_USE_DISCOUNT_SYSTEM, new []
            {
                NavigationPanelFullHelper.DiscountCardList
            }, "DiscountSystem"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupExchange, Permission.CAN_ACCESS_EXCHANGE, new []
            {
                NavigationPanelFullHelper.ExchangeImportFromRKeeper,
                NavigationPanelFullHelper.ExchangeExportTo1C,
                NavigationPanelFullHelper.ExchangeImportFromPDS
            }, "DataExchange"),
            new MenuPermGroup(CommonBackOfficeResources.NavigationPanelGroupAdministration, new []
            {
                NavigationPanelFullHelper.AdministrationSystemSettings,
                ChainNavigationPanelFullHelper.DbMaintenance,
                NavigationPanelFullHelper.AdministrationChangePassword,
                NavigationPanelFullHelper.AdministrationSetupDevices,  
                NavigationPanelFullHelper.AdministrationPersonnelPermission,               
                ChainNavigationPanelFullHelper.ReportTemplates,
                NavigationPanelFullHelper.AdministrationAppLanguage,
                NavigationPanelFullHelper.AdministrationSetupLicense,
                NavigationPanelFullHelper.AdministrationRunTeamViewer(BackVisualizationMode.Remoting)                
            }, "Administration"),
            new MenuPermGroup(ChainBackOfficeResources.NavigationPanelGroupJournal, new []
            {
                NavigationPanelFullHelper.TransactionsJournal,
                ChainNavigationPanelFullHelper.CorporationSynchroMonitor
            }, "Journals"),
            };
        }
    }

    /// <summary>
    /// Menu items used only by the chain edition. Every property builds a new item and its tab
    /// control on each read, so read one only where an item is actually placed in the menu.
    /// </summary>
    public static class ChainNavigationPanelFullHelper
    {       
        /// <summary>
        /// Switches the current chain mode. This is one of only two properties in this class that
        /// pass no permission list; CertificatesMenuItem is the other. It uses the MenuPermItem
        /// overload that takes a display text and an action, and the item is listed only in the
        /// Corporation group, which has no group permission.
        /// </summary>
        public static MenuPermItem CorporationChangeChainMode
        {
            // The main form is looked up inside the lambda, so it is resolved each time the action
            // runs, not when the item is built. Reading this property and placing the item in the
            // menu before MainFormInstance.MainForm is set does not reach the cast.
            get
            {
                // This item runs an action instead of opening a tab. It switches the main
                // control's chain mode, so the item cannot be used before
                // MainFormInstance.MainForm has been set.
                return new MenuPermItem(ChainBackOfficeResources.NavPanelMICorporationChangeChainMode, () =>
                {
                    // The cast is unchecked and throws if the main form is not a MainForm.
                    var mainForm = ((MainForm)Framework.Common.MainFormInstance.MainForm);
                    // No argument is passed, so which mode results from each invocation is decided
                    // entirely by ChangeCurrentChainMode on the main control. This item only
                    // triggers the call.
                    mainForm.MainControl.ChangeCurrentChainMode();
                }); 
            }
        }        
        /// <summary>
        /// The property is declared as MenuPermItem but returns a MenuMDItem, so MenuMDItem is
        /// assignable to MenuPermItem and callers see only the base type. CorporationConceptions,
        /// ConsolidatedOrder, ProductionOrderBlank and CertificatesMenuItem follow the same
        /// pattern. This item requires more rights than CorporationConceptions, which needs
        /// CAN_ACCESS_ADMINISTRATION alone.
        /// </summary>
        public static MenuPermItem CorporationControl
        {
            // The display text goes only to the tab constructor, and the item gets no separate
            // label. Unlike the other MenuMDItem properties, no MultiDepartmentShowMode is passed
            // here; the visibility-condition sequence fills that last argument position instead.
            get
            {
                // Needs both administration access and configuration editing rights. The
                // LimitUserSettingsAccessVisibileCondition adds a visibility check on top of those
                // permissions.
                return new MenuMDItem(new Configuration.CorporationControlTab(ChainBackOfficeResources.NavPanelMICorporationControl), new[] {Permission.CAN_ACCESS_ADMINISTRATION, Permission.CAN_EDIT_CONFIGURATION}, new LimitUserSettingsAccessVisibileCondition().AsSequence());
            }
        }
        /// <summary>
        /// Opens the period-closing report settings tab. It is listed once, in the Corporation
        /// group, whose MenuPermGroup is built without a group permission.
        /// </summary>
        public static MenuPermItem CorporationClosePeriodReport
        {
            // The tab type is qualified with the Configuration namespace, as are
            // CorporationControlTab and SynchroMonitorTab. The permission is given as a
            // one-element array rather than through AsSequence, and both forms supply the same
            // single permission.
            get
            {
                // The null argument means no extra visibility conditions, so
                // CAN_VIEW_CLOSE_PERIOD_SETTINGS alone controls this item.
                return new MenuPermItem(new Configuration.ClosePeriodReportTab(ChainBackOfficeResources.NavPanelMICorporationClosePeriodReport), new[] {Permission.CAN_VIEW_CLOSE_PERIOD_SETTINGS}, null);
            }
        }
        /// <summary>
        /// Both menu entries for this item come from this single getter, so
        /// CAN_ACCESS_SYNCHRO_MONITOR is the item permission under Corporation and under Journals
        /// alike. Changing it here changes both places.
        /// </summary>
        public static MenuPermItem CorporationSynchroMonitor
        {
            // AsSequence turns the single permission into the permission list, where other
            // properties write a one-element array instead. The null last argument passes no
            // visibility conditions, as in CorporationClosePeriodReport.
            get
            {
                // The same item is listed both under Corporation and under Journals. Because this
                // getter returns a new instance on each read, the two entries do not share state.
                return new MenuPermItem(new Configuration.SynchroMonitorTab(ChainBackOfficeResources.NavPanelMICorporationSynchroMonitor), Permission.CAN_ACCESS_SYNCHRO_MONITOR.AsSequence(), null);
            }
        }
        /// <summary>
        /// Opens the conceptions tab from the NomenclatureManagement.Conceptions namespace. Its
        /// only item permission is CAN_ACCESS_ADMINISTRATION, and it sits in the Corporation group,
        /// which adds no group permission on top.
        /// </summary>
        public static MenuPermItem CorporationConceptions
        {
            // This MenuMDItem overload takes a show mode instead of visibility conditions. So
            // LimitUserSettingsAccessVisibileCondition, which CorporationControl adds, is not
            // applied to this item.
            get
            {
                // The numeric argument is passed to the tab unchanged. AlwaysCurrentDepartment
                // ties the tab to the department currently selected instead of letting the user
                // pick one.
                return new MenuMDItem(new ConceptionsTab(ChainBackOfficeResources.NavPanelMICorporationConceptions, 218), Permission.CAN_ACCESS_ADMINISTRATION.AsSequence(), MenuMDItem.MultiDepartmentShowMode.AlwaysCurrentDepartment);
            }
        }        
        /// <summary>
        /// Heads the Retail group, followed by a separator. The group's own permission is
        /// CAN_ACCESS_SALES, and this item additionally requires CAN_ACCESS_TO_CASH_OPERATIONS.
        /// </summary>
        public static MenuPermItem CashSessions
        {
            // This is a plain MenuPermItem, not a MenuMDItem, so no multi-department show mode is
            // set for the cash sessions tab.
            get
            {
                // Uses the overload without a visibility-conditions argument.
                return new MenuPermItem(new CashSessionsControlTab(ChainBackOfficeResources.NavPanelMICashSessions), Permission.CAN_ACCESS_TO_CASH_OPERATIONS.AsSequence());
            }
        }
        /// <summary>
        /// Listed in the Production group between the shared ProductionOrder and
        /// ProductionOrderBlank items. The group requires CAN_ACCESS_PRODUCTION, and this item
        /// additionally requires CAN_ACCESS_CONSOLIDATED_ORDERS.
        /// </summary>
        public static MenuPermItem ConsolidatedOrder
        {
            // Only one permission is checked, and no visibility conditions are passed, because the
            // last argument position holds the show mode.
            get
            {
                // Opens in the current department, like the other multi-department items here.
                return new MenuMDItem(new ConsolidatedOrderTab(ChainBackOfficeResources.NavPanelMIConsolidatedOrder), new[] { Permission.CAN_ACCESS_CONSOLIDATED_ORDERS }, MenuMDItem.MultiDepartmentShowMode.AlwaysCurrentDepartment);
            }
        }
        /// <summary>
        /// Listed in the Production group right after ConsolidatedOrder, so it sits under the
        /// CAN_ACCESS_PRODUCTION group permission.
        /// </summary>
        public static MenuPermItem ProductionOrderBlank
        {
            // Like ConsolidatedOrder, the getter builds the tab control and the menu item together
            // in one expression.
            get
            {
                // Same shape as ConsolidatedOrder: a one-element permission array with
                // CAN_ACCESS_PRODUCTION_BLANKS, no visibility conditions, and
                // AlwaysCurrentDepartment.
                return new MenuMDItem(new ProductionOrderBlankTabControl(ChainBackOfficeResources.NavPanelMIProductionOrderBlank), new[] {Permission.CAN_ACCESS_PRODUCTION_BLANKS}, MenuMDItem.MultiDepartmentShowMode.AlwaysCurrentDepartment);
            }
        }
        /// <summary>
        /// Public and built like the other properties, so it is reachable by other code. It opens
        /// the certificates grid tab from the Certificates namespace.
        /// </summary>
        public static MenuPermItem CertificatesMenuItem
        {
            // Uses the MenuMDItem overload that takes only the tab and a show mode. There is no
            // permission or visibility-condition argument to change without switching to another
            // overload, as the neighbouring properties show.
            get
            {
                // This item has no permission list, so unlike the other items it is not gated by
                // any permission. It is not placed in any group built by GetMenuGroups.
                return new MenuMDItem(new CertificatesGridTab(ChainBackOfficeResources.NavPanelMICertificates), MenuMDItem.MultiDepartmentShowMode.AlwaysCurrentDepartment);
            }
        }        
        /// <summary>
        /// Placed in the Administration group, directly after the shared system settings item. It
        /// is the only property in this class that passes a MenuPermItem.ItemShowMode, here
        /// OnlyOnce.
        /// </summary>
        public static MenuPermItem DbMaintenance
        {
            // The tab text comes from CommonBackOfficeResources rather than
            // ChainBackOfficeResources. The numeric argument is passed to DbMaintenanceTab
            // unchanged. Four arguments are passed: tab, two permissions, the condition sequence,
            // then the show mode.
            get
            {
                // Needs administration access and the DB_ADMINISTRATOR permission, and is also
                // subject to the user-settings visibility condition.
                return new MenuPermItem(new DbMaintenanceTab(CommonBackOfficeResources.NavigationPanelMenuItemAdministrationDbMaintenance, 1102),
                    new[] {Permission.CAN_ACCESS_ADMINISTRATION, Permission.DB_ADMINISTRATOR}, new LimitUserSettingsAccessVisibileCondition().AsSequence(), MenuPermItem.ItemShowMode.OnlyOnce);
            }
        }
        /// <summary>
        /// Opens the print template manager from the PrintTemplates.Manager namespace. It is listed
        /// in the Administration group, which has no group permission.
        /// </summary>
        public static MenuPermItem ReportTemplates
        {
            // No resource string is passed here, unlike every other property in this class.
            // Whatever text the item shows is not set by this call.
            get
            {
                // The integer and false arguments are passed to the print template manager tab as
                // they are. Access depends only on CAN_ACCESS_ADMINISTRATION.
                return new MenuPermItem(new PrintTemplateManagerTab(1101, false), Permission.CAN_ACCESS_ADMINISTRATION.AsSequence());
            }
        }
    }
}
