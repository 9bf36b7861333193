/*
 * Builds the back-office navigation menu entries and decides which ones the navigation panel
 * shows. Each getter creates a new MenuPermItem, MenuBraratroLiteExcludedPermItem or
 * MenuPermSubGroupLabel that pairs a tab page or click action with permissions, visibility
 * conditions and a show mode. The click handlers open modal dialogs, web links or external
 * programs. ShowGroup finds the group's nav bar element in NavigationPanel.Instance, tests the
 * group with IsGroupVisible, and sets item visibility through ShowItemsByPermissions, which calls
 * CheckItemVisible, CheckPermission and ProcessConditions. These checks read the current session
 * user and the license expiry state on every call, so a change in either shows up only after
 * ShowGroup runs again.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CashOperationControl;
using DevExpress.XtraNavBar;
using Brarovo.BackApi.Core;
using Brarovo.Common;
using Brarovo.Common.Deployment;
using Brarovo.Common.TeamViewer;
using Brarovo.Configuration.DeliveryLogisticsSettings;
using Brarovo.Configuration.DeliverySettings;
using Brarovo.Configuration.Evotor;
using Brarovo.Configuration.Localization;
using Brarovo.Data;
using Brarovo.Export;
using Brarovo.Framework;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.Input.Processors;
using Brarovo.Input.Processors.Services.Keyboard;
using Brarovo.Transfer.BDE;
using Brarovo.UI.BrdCustomers;
using Brarovo.UI.BRDCustomers.Cities;
using Brarovo.UI.BrdCustomers.Streets;
using Brarovo.UI.BankStatements;
using Brarovo.UI.CashFlow;
using Brarovo.UI.Common;
using Brarovo.UI.Common.CardProcessing;
using Brarovo.UI.Common.Controls.DeliverySmsSendingSettings;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Common.BraratroWeb;
using Brarovo.UI.Common.LookAndFeel;
using Brarovo.UI.Common.OLAP;
using Brarovo.UI.Common.Schedules;
using Brarovo.UI.Common.src.CardProcessing;
using Brarovo.UI.Common.Terminal.Client;
using Brarovo.UI.CorporateNews;
using Brarovo.UI.Currencies;
using Brarovo.UI.Currencies.Rates;
using Brarovo.UI.DbMaintenance;
using Brarovo.UI.DiscountCards;
using Brarovo.UI.EDI.EdiSystems;
using Brarovo.UI.Egais;
using Brarovo.UI.Egais.Balances;
using Brarovo.UI.Egais.OrganizationReference;
using Brarovo.UI.Egais.Unseal;
using Brarovo.UI.Egais.UtmReference;
using Brarovo.UI.EGAIS.ProductReference;
using Brarovo.UI.Foodcost;
using Brarovo.UI.Foodcost.AbcXyzGoodsAnalysis;
using Brarovo.UI.Franchise;
using Brarovo.UI.BraratroBizConnection;
using Brarovo.UI.BraratroCard5;
using Brarovo.UI.IncentiveProgram;
using Brarovo.UI.InputConfiguration;
using Brarovo.UI.InventoryManager;
using Brarovo.UI.Invoices;
using Brarovo.UI.MarketingSource;
using Brarovo.UI.MedicalBook;
using Brarovo.UI.MenuManagement.PriceCategories;
using Brarovo.UI.MenuManagement.PriceLists;
using Brarovo.UI.MenuTemplates;
using Brarovo.UI.NomenclatureManagement;
using Brarovo.UI.NomenclatureManagement.AutoAdditionSettings;
using Brarovo.UI.NomenclatureManagement.Conceptions;
using Brarovo.UI.NomenclatureManagement.ModifierSchemas;
using Brarovo.UI.NomenclatureManagement.OuterProductsManager;
using Brarovo.UI.NomenclatureManagement.ProductTags;
using Brarovo.UI.NomenclatureManagement.SourceNature;
using Brarovo.UI.NomenclatureManagement.Tags;
using Brarovo.UI.ConsolidatedPriceList;
using Brarovo.UI.PaymentSchedule;
using Brarovo.UI.Payroll;
using Brarovo.UI.PrintTemplates.Manager;
using Brarovo.UI.PurchasesDeviationsReport;
using Brarovo.UI.PurchasingReport;
using Brarovo.UI.PreparedRegister;
using Brarovo.UI.Reports;
using Brarovo.UI.Reports.Sales;
using Brarovo.UI.Reports.Stores;
using Brarovo.UI.Reservation;
using Brarovo.UI.Payroll.SalaryReport;
using Brarovo.UI.SalesAnalysis;
using Brarovo.UI.Services;
using Brarovo.UI.Survey;
using Brarovo.UI.ServiceFeeReference;
using Brarovo.UI.StartPage;
using Brarovo.UI.Torg29Report;
using Brarovo.UI.UnpaidDocuments;
using Brarovo.UI.UploadNomenclatureToScales;
using Brarovo.UI.VatInvoice;
using Brarovo.UI.Properties;
using Administration;
using log4net;
using Brarovo.Sync.Application;
using Brarovo.UI.GeneralReferenceTabPages;
#endregion 

namespace Brarovo.UI.Editions
{
    /// <summary>
    /// Every member is static. The only state kept between calls is the braratroBizConnectionTab
    /// field. Every other getter builds a new item and a new tab page each time it is read, so
    /// reading the same property twice gives two independent objects, and neither knows about the
    /// other.
    /// </summary>
    internal static class NavigationPanelFullHelper
    {
        /// <summary>
        /// Windows API called by FrontOrRunProgram to bring the main window of an already running
        /// program to the front. The boolean it returns is not read.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SwitchToThisWindow(IntPtr window, bool asAltTab);

        #region Основные страницы

        /// <summary>
        /// Declared as the base MenuItem although the object is a MenuPermItem. It is built from
        /// the tab alone, with no permission list and no visibility conditions.
        /// </summary>
        public static MenuItem FastAccessPage
        {
            get
            {
                return new MenuPermItem(new FastAccessPageTab(CommonBackOfficeResources.NavigationPanelFastAccessPage));
            }
        }

        /// <summary>
        /// AsSequence wraps the single permission into a one-element sequence, the form the
        /// constructor takes for its permission list. CheckPermission later tests it against the
        /// current user with HasPermissionWhereResponsible.
        /// </summary>
        public static MenuPermItem CashControl
        {
            get
            {
                return new MenuPermItem(new CashOperationControlTab(CommonBackOfficeResources.NavigationPanelMenuItemCashOperation), Permission.CAN_ACCESS_TO_CASH_OPERATIONS.AsSequence());
            }
        }

        /// <summary>
        /// Built as MenuBraratroLiteExcludedPermItem instead of MenuPermItem, with one permission.
        /// A new PayInOutTypeManagerTab is created each time the property is read.
        /// </summary>
        public static MenuPermItem PayInOut
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(new PayInOutTypeManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemPayInOutType), Permission.CAN_ACCESS_TO_PAY_IN_OUT.AsSequence());
            }
        }

        /// <summary>
        /// Besides the permission, carries a LimitUserSettingsAccessVisibileCondition.
        /// CheckItemVisible joins the permission check and ProcessConditions with &amp;&amp;, so in
        /// the show modes ProcessConditions evaluates, a failing condition hides the item even for
        /// a user who holds the permission.
        /// </summary>
        public static MenuPermItem PaymentTypes
        {
            get
            {
                return new MenuPermItem(
                    new PaymentTypeManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemPaymentType),
                    Permission.CAN_ACCESS_TO_PAYMENT_TYPES.AsSequence(),
                    new LimitUserSettingsAccessVisibileCondition().AsSequence());
            }
        }

        /// <summary>
        /// Lite-excluded item with one view permission for the RemovalTypeManagerTab.
        /// </summary>
        public static MenuPermItem DeletionReasons
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new RemovalTypeManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemRemovalType),
                    Permission.CAN_VIEW_DELETIONS_REASONS.AsSequence());
            }
        }

        /// <summary>
        /// Only the tab is passed: no permission list and no condition are given here.
        /// </summary>
        public static MenuPermItem Conceptions
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new ConceptionsTab(CommonBackOfficeResources.NavigationPanelMenuItemConception));
            }
        }

        /// <summary>
        /// Plain MenuPermItem with a single view permission; same shape as CashControl.
        /// </summary>
        public static MenuPermItem TransactionsJournal
        {
            get
            {
                return new MenuPermItem(
                    new TransactionJournalPageTab(CommonBackOfficeResources.NavigationPanelMenuItemTransactionJournal),
                    Permission.CAN_VIEW_TRANSACTIONS_JOURNAL.AsSequence());
            }
        }

        /// <summary>
        /// An action item rather than a tab. A click runs OnFrontNetClick, which locates the
        /// installed Front component and either switches to its running window or starts it. The
        /// caption is a resource format string filled with a fixed product name, and
        /// FrontNetVisibleCondition is attached as the visibility condition.
        /// </summary>
        public static MenuPermItem FrontOffice
        {
            get
            {
                return new MenuPermItem(
                    string.Format(CommonBackOfficeResources.NavigationPanelMenuItemFrontOffice, "Talrodex POS"),
                    OnFrontNetClick,
                    Permission.CAN_LAUNCH_FRONT_OFFICE.AsSequence(),
                    new FrontNetVisibleCondition().AsSequence());
            }
        }

        /// <summary>
        /// ServiceFeeTabPage gated by the single service fee permission.
        /// </summary>
        public static MenuPermItem ServiceFeeDiscount
        {
            get
            {
                return new MenuPermItem(
                    new ServiceFeeTabPage(CommonBackOfficeResources.NavigationPanelMenuItemServiceFeeDiscount),
                    Permission.CAN_WORK_WITH_SERVICE_FEE.AsSequence());
            }
        }

        /// <summary>
        /// Action item whose click runs OnDjClick, which looks for the DJ executable in a folder
        /// under the install directory. Besides its launch permission, it has
        /// BraratroDJVisibleCondition as a visibility condition.
        /// </summary>
        public static MenuPermItem BraratroDj
        {
            get
            {
                return new MenuPermItem(
                    CommonBackOfficeResources.NavigationPanelMenuItemBraratroDJ,
                    OnDjClick,
                    Permission.CAN_LAUNCH_BRARATRO_DJ.AsSequence(),
                    new BraratroDJVisibleCondition().AsSequence());
            }
        }

        /// <summary>
        /// Uses the general CAN_ACCESS_ADMINISTRATION permission rather than one specific to order
        /// types.
        /// </summary>
        public static MenuPermItem OrderType
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new OrderTypeManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemOrderType),
                    Permission.CAN_ACCESS_ADMINISTRATION.AsSequence());
            }
        }

        /// <summary>
        /// Same administration permission as OrderType plus the
        /// LimitUserSettingsAccessVisibileCondition, but built as a plain MenuPermItem instead of
        /// the Lite-excluded type.
        /// </summary>
        public static MenuPermItem TaxCategory
        {
            get
            {
                return new MenuPermItem(
                    new TaxCatrgoryManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemTaxCategory),
                    Permission.CAN_ACCESS_ADMINISTRATION.AsSequence(),
                    new LimitUserSettingsAccessVisibileCondition().AsSequence());
            }
        }

        /// <summary>
        /// The four product-type items share NomenclatureTab and differ only in the caption
        /// resource and the ProductType passed to the tab. None of them passes permissions or
        /// conditions.
        /// </summary>
        public static MenuPermItem NomenclatureGoods
        {
            get
            {
                return new MenuPermItem(
                    new NomenclatureTab(CommonBackOfficeResources.NavigationPanelMenuItemNomenclatureGoods,
                                        ProductType.GOODS));
            }
        }

        public static MenuPermItem NomenclatureDish
        {
            get
            {
                return new MenuPermItem(
                    new NomenclatureTab(CommonBackOfficeResources.NavigationPanelMenuItemNomenclatureDish,
                                        ProductType.DISH));
            }
        }

        public static MenuPermItem NomenclaturePrepared
        {
            get
            {
                return new MenuPermItem(
                    new NomenclatureTab(CommonBackOfficeResources.NavigationPanelMenuItemNomenclaturePrepared,
                                        ProductType.PREPARED));
            }
        }

        public static MenuPermItem NomenclatureModifier
        {
            get
            {
                return new MenuPermItem(
                    new NomenclatureTab(CommonBackOfficeResources.NavigationPanelMenuItemNomenclatureModifier,
                                        ProductType.MODIFIER));
            }
        }

        /// <summary>
        /// NomenclatureTab is constructed without a ProductType here, unlike the four filtered
        /// items above it.
        /// </summary>
        public static MenuPermItem Nomenclature
        {
            get
            {
                return new MenuPermItem(new NomenclatureTab(CommonBackOfficeResources.NavigationPanelMenuItemNomenclature));
            }
        }

        /// <summary>
        /// Lite-excluded tab for outer products, with no permissions.
        /// </summary>
        public static MenuPermItem NomenclatureOuter
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(new OuterProductsTab(CommonBackOfficeResources.NavigationPanelMenuItemNomenclatureOuter));
            }
        }

        /// <summary>
        /// The named visibleConditions argument skips the permission parameter. The item therefore
        /// relies on the regional feature condition for
        /// ENFORCE_OUTER_ECONOMIC_ACTIVITY_NOMENCLATURE_CODE, not on a permission.
        /// </summary>
        public static MenuPermItem OuterEconomicActivityNomenclature
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new OuterEconomicActivityNomenclatureTab(CommonBackOfficeResources.NavigationPanelMenuItemOuterEconomicActivityNomenclature),
                    visibleConditions: new RegionalFeatureVisibleCondition(RegionalFeatureId.ENFORCE_OUTER_ECONOMIC_ACTIVITY_NOMENCLATURE_CODE).AsSequence());
            }
        }

        /// <summary>
        /// Lite-excluded ProductScalesTab with no permissions or conditions.
        /// </summary>
        public static MenuPermItem ProductScales
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(new ProductScalesTab(CommonBackOfficeResources.NavigationPanelMenuItemProductScales));
            }
        }

        /// <summary>
        /// The only item in this class that requires CAN_EDIT_NOMENCLATURE.
        /// </summary>
        public static MenuPermItem ProductTags
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(new ProductTagsTab(CommonBackOfficeResources.NavigationPanelMenuItemProductTags), Permission.CAN_EDIT_NOMENCLATURE.AsSequence());
            }
        }

        /// <summary>
        /// Lite-excluded tab for allergen groups, built from its caption only.
        /// </summary>
        public static MenuPermItem AllergenGroups
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new AllergenGroupsTab(CommonBackOfficeResources.NavigationPanelMenuItemAllergenGroups));
            }
        }

        /// <summary>
        /// Reference list tab built from its caption alone, with no permissions.
        /// </summary>
        public static MenuPermItem SourceNatures
        {
            get { return new MenuPermItem(new SourceNaturesListTab(CommonBackOfficeResources.NavigationPanelMenuItemSourceNatures)); }
        }

        /// <summary>
        /// Same shape as SourceNatures, for measure units.
        /// </summary>
        public static MenuPermItem MeasureUnits
        {
            get { return new MenuPermItem(new MeasureUnitsListTab(CommonBackOfficeResources.NavigationPanelMenuItemMeasureUnits)); }
        }

        /// <summary>
        /// Accounting category editor tab with no permissions or conditions.
        /// </summary>
        public static MenuPermItem AccountingCategory
        {
            get
            {
                return new MenuPermItem(
                    new AccountingCategoryEditorTab(CommonBackOfficeResources.NavigationPanelMenuItemAccountingCategory));
            }
        }

        /// <summary>
        /// Lite-excluded tab for modifier schemas, with no permissions.
        /// </summary>
        public static MenuPermItem ModifierSchemas
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new ModifierSchemasTab(CommonBackOfficeResources.NavigationPanelMenuItemModifierSchemas));
            }
        }

        /// <summary>
        /// Visibility follows the regional feature ENFORCE_FZ54_PRODUCT_ITEM_CATEGORY, passed
        /// through the named visibleConditions argument. The tab gets a numeric argument next to
        /// its caption.
        /// </summary>
        public static MenuPermItem ProductItemCategoryManager
        {
            get
            {
                return new MenuPermItem(
                    new ProductItemCategoryManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemProductItemCategoryManager, 244),
                    visibleConditions: new RegionalFeatureVisibleCondition(RegionalFeatureId.ENFORCE_FZ54_PRODUCT_ITEM_CATEGORY).AsSequence());
            }
        }

        /// <summary>
        /// Store list tab with no permissions or conditions.
        /// </summary>
        public static MenuPermItem StoreList
        {
            get { return new MenuPermItem(new StoreListTab(CommonBackOfficeResources.NavigationPanelMenuItemStoreList)); }
        }

        /// <summary>
        /// TypedTabPage is generic over the control it hosts, here IndependentPriceListControl. The
        /// caption and a numeric argument are passed to it.
        /// </summary>
        public static MenuPermItem IndependentPriceList
        {
            get
            {
                return new MenuPermItem(
                    new TypedTabPage<IndependentPriceListControl>(CommonBackOfficeResources.NavigationPanelMenuItemIndependentPriceList, 625));
            }
        }

        /// <summary>
        /// From here the document items pass their permissions as explicit arrays instead of
        /// AsSequence. Each array still holds one permission.
        /// </summary>
        public static MenuPermItem DocInvoiceMenuItem
        {
            get { return new MenuPermItem(new IncomingInvoiceTab(CommonBackOfficeResources.NavigationPanelMenuItemDocInvoice), new[] { Permission.CAN_ACCESS_INVOICE_VIEW }); }
        }

        /// <summary>
        /// Lite-excluded returned-invoice tab gated by its own view permission.
        /// </summary>
        public static MenuPermItem DocReturnedInvoiceMenuItem
        {
            get { return new MenuBraratroLiteExcludedPermItem(new ReturnedInvoiceTabPage(CommonBackOfficeResources.NavigationPanelMenuItemDocReturnedInvoice), 
                                                          new[] { Permission.CAN_ACCESS_RETURNEDINVOICE_VIEW }); }
        }

        /// <summary>
        /// Lite-excluded tab for incoming returned invoices, with a separate view permission from
        /// the outgoing one above.
        /// </summary>
        public static MenuPermItem DocIncomingReturnedInvoiceMenuItem
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(new IncomingReturnedInvoiceTabPage(CommonBackOfficeResources.NavigationPanelMenuItemDocIncomingReturnedInvoice),
                                                        new[] { Permission.CAN_ACCESS_INCOMING_RETURNED_INV_VIEW });
            }
        }

        /// <summary>
        /// Inventory documents tab gated by CAN_VIEW_INVENTORY, which MobileInventory also uses.
        /// </summary>
        public static MenuPermItem DocInventoryMenuItem
        {
            get { return new MenuPermItem(new InventoryGridTab(CommonBackOfficeResources.NavigationPanelMenuItemDocInventory), new[] { Permission.CAN_VIEW_INVENTORY }); }
        }

        /// <summary>
        /// Uses the same CAN_VIEW_INVENTORY as DocInventoryMenuItem. Instead of a tab, a click
        /// opens the mobile inventory web link through SafeBrowserOpener. The lambda delays that
        /// call, so building the item opens nothing.
        /// </summary>
        public static MenuPermItem MobileInventory 
        {
            get { return new MenuPermItem(CommonBackOfficeResources.NavigationPanelMenuItemMobileInventory, 
                                          () => SafeBrowserOpener.OpenBraratroWeb(BraratroWebLinkType.MobileInventory),
                                          new[] { Permission.CAN_VIEW_INVENTORY }); }
        }

        /// <summary>
        /// Write-off documents tab with one view permission.
        /// </summary>
        public static MenuPermItem DocWriteOffMenuItem
        {
            get { return new MenuPermItem(new WriteOffDocumentTab(CommonBackOfficeResources.NavigationPanelMenuItemDocWriteOff), new[] { Permission.CAN_ACCESS_WRITEOFF_VIEW }); }
        }

        /// <summary>
        /// Gated by the consolidated orders permission. The caption comes from a resource key with
        /// a different naming pattern from most items.
        /// </summary>
        public static MenuPermItem PreparedRegister
        {
            get { return new MenuPermItem(new PreparedRegisterTab(CommonBackOfficeResources.NavPanelMIPreparedRegister), new []{Permission.CAN_ACCESS_CONSOLIDATED_ORDERS}); }
        }

        /// <summary>
        /// Lite-excluded tab for internal transfers, gated by the internal invoices view
        /// permission.
        /// </summary>
        public static MenuPermItem DocInternalInvoicesMenuItem
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(new InternalTransferTab(CommonBackOfficeResources.NavigationPanelMenuItemDocInternalInvoices),
                                                        new[] { Permission.CAN_ACCESS_INTERNAL_INVOICES_VIEW });
            }
        }

        /// <summary>
        /// Production documents tab with one view permission.
        /// </summary>
        public static MenuPermItem DocProductionMenuItem
        {
            get { return new MenuPermItem(new ProductionDocumentTab(CommonBackOfficeResources.NavigationPanelMenuItemDocProduction), new[] { Permission.CAN_ACCESS_PRODUCTION_VIEW }); }
        }

        /// <summary>
        /// Transformation documents tab with one view permission.
        /// </summary>
        public static MenuPermItem DocTransformationMenuItem
        {
            get { return new MenuPermItem(new TransformationDocumentTab(CommonBackOfficeResources.NavigationPanelMenuItemDocTransformation), new[] { Permission.CAN_ACCESS_TRANSFORMATION_VIEW }); }
        }

        /// <summary>
        /// Written in a different brace style, but same shape as the other document items: one tab
        /// and one view permission.
        /// </summary>
        public static MenuPermItem DocumentDisassembleMenuItem {
            get {
                return new MenuPermItem (
                    new DisassembleDocumentTab (CommonBackOfficeResources.NavigationPanelMenuItemDisassembleDocuments),
                    new [] { Permission.CAN_ACCESS_DISASSEMBLES_VIEW } );
            }
        }

        /// <summary>
        /// Sales documents tab with one view permission.
        /// </summary>
        public static MenuPermItem DocSalesMenuItem
        {
            get { return new MenuPermItem(new SalesDocumentTabPage(CommonBackOfficeResources.NavigationPanelMenuItemDocSales), new[] { Permission.CAN_ACCESS_SALES_VIEW }); }
        }

        /// <summary>
        /// Lists two permissions, invoice view and EGAIS editing. CheckPermission applies the
        /// item's show mode, here the constructor default, to decide whether one of them is enough
        /// or both are required.
        /// </summary>
        public static MenuPermItem EgaisDocumentsMenuItem
        {
            get
            {
                return new MenuPermItem(new EgaisDocumentsTabPage(CommonBackOfficeResources.NavigationPanelMenuItemEgaisDocuments),
                                        new[] { Permission.CAN_ACCESS_INVOICE_VIEW, Permission.CAN_EDIT_EGAIS_DOCUMENTS });
            }
        }

        /// <summary>
        /// Same two-permission pair as EgaisDocumentsMenuItem.
        /// </summary>
        public static MenuPermItem EgaisBalanceReportMenuItem
        {
            get
            {
                return new MenuPermItem(new EgaisBalanceReportTabPage(CommonBackOfficeResources.NavigationPanelMenuItemEgaisBalanceReport),
                                        new[] { Permission.CAN_ACCESS_INVOICE_VIEW, Permission.CAN_EDIT_EGAIS_DOCUMENTS });
            }
        }

        /// <summary>
        /// This and the following EGAIS reference and report items each require only
        /// CAN_EDIT_EGAIS_DOCUMENTS.
        /// </summary>
        public static MenuPermItem EgaisUtmReferenceMenuItem
        {
            get
            {
                return new MenuPermItem(new EgaisUtmReferenceTabPage(CommonBackOfficeResources.NavigationPanelMenuItemEgaisUtmReference),
                                        new[] { Permission.CAN_EDIT_EGAIS_DOCUMENTS });
            }
        }

        /// <summary>
        /// EGAIS organization reference, gated by EGAIS editing.
        /// </summary>
        public static MenuPermItem EgaisOrganizationReferenceMenuItem
        {
            get
            {
                return new MenuPermItem(new EgaisOrganizationReferenceTabPage(CommonBackOfficeResources.NavigationPanelMenuItemEgaisOrganizationsReference),
                                        new[] { Permission.CAN_EDIT_EGAIS_DOCUMENTS });
            }
        }

        /// <summary>
        /// EGAIS product reference, gated by EGAIS editing.
        /// </summary>
        public static MenuPermItem EgaisProductReferenceMenuItem
        {
            get
            {
                return new MenuPermItem(new EgaisProductReferenceTabPage(CommonBackOfficeResources.NavigationPanelMenuItemEgaisProductReference),
                                        new[] { Permission.CAN_EDIT_EGAIS_DOCUMENTS });
            }
        }

        /// <summary>
        /// EGAIS unseal report, gated by EGAIS editing.
        /// </summary>
        public static MenuPermItem EgaisUnsealReportMenuItem
        {
            get
            {
                return new MenuPermItem(new EgaisUnsealReportTabPage(CommonBackOfficeResources.NavigationPanelMenuItemEgaisUnsealReport),
                                        new[] { Permission.CAN_EDIT_EGAIS_DOCUMENTS });
            }
        }

        /// <summary>
        /// Action item whose caption is a string literal rather than a resource entry, and which
        /// has no permissions. SafeBrowserOpener.OpenMercuryXc is passed as a method group and runs
        /// on click.
        /// </summary>
        public static MenuPermItem OpenMercuryXC
        {
            get
            {
                return new MenuPermItem("Открыть Меркурий.ХС", SafeBrowserOpener.OpenMercuryXc);
            }
        }

        /// <summary>
        /// Employee list tab gated by CAN_VIEW_EMPLOYEES.
        /// </summary>
        public static MenuPermItem PersonnelEmployees
        {
            get { return new MenuPermItem(new UserListGridTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelEmployees), new[] { Permission.CAN_VIEW_EMPLOYEES }); }
        }

        /// <summary>
        /// Role list tab gated by CAN_VIEW_ROLES.
        /// </summary>
        public static MenuPermItem PersonnelRoles
        {
            get { return new MenuPermItem(new RoleGridTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelRoles), new[] { Permission.CAN_VIEW_ROLES }); }
        }

        /// <summary>
        /// The personnel reference tabs from here each have their own view permission and are built
        /// as Lite-excluded items.
        /// </summary>
        public static MenuPermItem PersonnelSessionTimetable
        {
            get { return new MenuBraratroLiteExcludedPermItem(new SessionTimetableGridTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelSessionTimetable), new[] { Permission.CAN_VIEW_SESSION_TYPES }); }
        }

        /// <summary>
        /// Attendance type reference with its own view permission.
        /// </summary>
        public static MenuPermItem PersonnelAttendanceType
        {
            get { return new MenuBraratroLiteExcludedPermItem(new AttendanceTypeGridTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelAttendanceType), new[] { Permission.CAN_VIEW_ATTENDANCE_TYPES }); }
        }

        /// <summary>
        /// Penalty type reference with its own view permission.
        /// </summary>
        public static MenuPermItem PersonnelPenaltyType
        {
            get { return new MenuBraratroLiteExcludedPermItem(new PenaltyGridTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelPenaltyType), new[] { Permission.CAN_VIEW_PENALTIE_TYPES }); }
        }

        /// <summary>
        /// Bonus type reference with its own view permission.
        /// </summary>
        public static MenuPermItem PersonnelBonusType
        {
            get { return new MenuBraratroLiteExcludedPermItem(new BonusGridTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelBonusType), new[] { Permission.CAN_VIEW_BONUS_TYPES }); }
        }

        /// <summary>
        /// The medical books dictionary reuses CAN_VIEW_EMPLOYEES rather than a medical-specific
        /// permission. The report counterpart, ReportMedicalBooks, needs
        /// CAN_ACCESS_MEDICAL_ANALYSIS instead.
        /// </summary>
        public static MenuPermItem PersonnelMedicalBooks
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new MedicalBooksDictionaryTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelMedicalAnalysisType), 
                    new[] { Permission.CAN_VIEW_EMPLOYEES });
            }
        }

        /// <summary>
        /// HideIfNotEnoughPermission makes CheckPermission require every listed permission. For
        /// example, a user with CAN_ACCESS_SCHEDULES but not CAN_VIEW_EMPLOYEES_JOURNAL gets All
        /// false, so the item is hidden.
        /// </summary>
        public static MenuPermItem PersonnelSchedule
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new ScheduleTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelSchedule),
                    new List<Permission>
                        {
                            Permission.CAN_VIEW_EMPLOYEES_JOURNAL,
                            Permission.CAN_ACCESS_SCHEDULES
                        },
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Same two-permission rule as PersonnelSchedule, for the planning schedule tab.
        /// </summary>
        public static MenuPermItem PlanningSchedule
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new PlanningScheduleTab(CommonBackOfficeResources.NavigationPanelMenuItemPlanningSchedule),
                    new List<Permission>
                        {
                            Permission.CAN_VIEW_EMPLOYEES_JOURNAL,
                            Permission.CAN_ACCESS_SCHEDULES
                        },
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Same two-permission rule as PersonnelSchedule, for assigning sessions to employees.
        /// </summary>
        public static MenuPermItem SetSessionsToEmployee
        {
            get 
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new SetSessionsToEmployeesTab(CommonBackOfficeResources.NavigationPanelMenuItemSetSessionsToEmployees),
                    new List<Permission>
                        {
                            Permission.CAN_VIEW_EMPLOYEES_JOURNAL,
                            Permission.CAN_ACCESS_SCHEDULES
                        },
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Same two-permission rule as PersonnelSchedule, for the labor cost grid.
        /// </summary>
        public static MenuPermItem PersonnelLaborCost
        {
            get 
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new LaborCostGridTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelLaborCost),
                    new List<Permission>
                        {
                            Permission.CAN_VIEW_EMPLOYEES_JOURNAL,
                            Permission.CAN_ACCESS_SCHEDULES
                        },
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Replaces CAN_ACCESS_SCHEDULES with CAN_ACCESS_ATTENDANCES. Both permissions are still
        /// required because of HideIfNotEnoughPermission.
        /// </summary>
        public static MenuPermItem PersonnelAttendance
        {
            get { return new MenuBraratroLiteExcludedPermItem(
                new AttendanceGridTab(CommonBackOfficeResources.NavigationPanelMenuItemPersonnelAttendance),
                new List<Permission>
                    {
                        Permission.CAN_VIEW_EMPLOYEES_JOURNAL, 
                        Permission.CAN_ACCESS_ATTENDANCES
                    },
                MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// PenaltyOrBonusTab opens with the first flag true and the second false; PersonnelBonus
        /// swaps them. CAN_VIEW_EMPLOYEES_JOURNAL is checked as a visibility condition through
        /// UserHasPermissionVisibleCondition, apart from the two-item permission list. The default
        /// show mode decides whether that list needs one or both permissions.
        /// </summary>
        public static MenuPermItem PersonnelPenalty
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new PenaltyOrBonusTab(
                    CommonBackOfficeResources.NavigationPanelMenuItemPersonnelPenalty, true, false),
                    new List<Permission>
                        {
                            Permission.CAN_PAY_TO_EMPLOYEES,
                            Permission.CAN_ACCESS_BONUSES_AND_PENALTIES
                        },
                    visibleConditions: new UserHasPermissionVisibleCondition(Permission.CAN_VIEW_EMPLOYEES_JOURNAL).AsSequence());
            }
        }

        /// <summary>
        /// Mirror of PersonnelPenalty, with the two bool arguments reversed.
        /// </summary>
        public static MenuPermItem PersonnelBonus
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new PenaltyOrBonusTab(
                    CommonBackOfficeResources.NavigationPanelMenuItemPersonnelBonus, false, true),
                    new List<Permission>
                        {
                            Permission.CAN_PAY_TO_EMPLOYEES,
                            Permission.CAN_ACCESS_BONUSES_AND_PENALTIES
                        },
                    visibleConditions: new UserHasPermissionVisibleCondition(Permission.CAN_VIEW_EMPLOYEES_JOURNAL).AsSequence());
            }
        }

        /// <summary>
        /// Lite-excluded tab for incentive programs, with no permissions.
        /// </summary>
        public static MenuPermItem PersonnelMotivationPrograms
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new IncentiveProgramTab(CommonBackOfficeResources.NavigationPanelMenuItemMotivationPrograms));
            }
        }

        /// <summary>
        /// PermissionGridTab takes no caption argument. AdministrationPersonnelPermission builds
        /// the same tab, but also requires CAN_ACCESS_ADMINISTRATION and demands both permissions.
        /// </summary>
        public static MenuPermItem PersonnelPermission
        {
            get
            {
                return new MenuPermItem(
                    new PermissionGridTab(),
                    new[] { Permission.CAN_VIEW_PERMISSIONS },
                    new LimitUserSettingsAccessVisibileCondition().AsSequence());
            }
        }

        /// <summary>
        /// In HideIfNotEnoughPermission mode, ProcessConditions needs both MenuVisibilityCondition
        /// and BackOfficeLiteExcludedItemVisible to be true, and CheckPermission needs
        /// CAN_READ_MENU_ORDERS. Failing any one of the three hides the item.
        /// </summary>
        public static MenuPermItem PriceListMenuChanges
        {
            get
            {
                return new MenuPermItem(new MenuChangesDocumentTab(),
                                        new[] { Permission.CAN_READ_MENU_ORDERS },
                                        new IMenuItemVisibleCondition[]
                                            {
                                                new MenuVisibilityCondition(),
                                                new BackOfficeLiteExcludedItemVisible()
                                            },
                                        MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Same two conditions and show mode as PriceListMenuChanges, gated by
        /// CAN_EDIT_FRANCHISE_MENU.
        /// </summary>
        public static MenuPermItem MenuTemplates
        {
            get
            {
                return new MenuPermItem(new MenuTemplateGridTab(),
                                        new[] { Permission.CAN_EDIT_FRANCHISE_MENU },
                                        new IMenuItemVisibleCondition[]
                                            {
                                                new MenuVisibilityCondition(),
                                                new BackOfficeLiteExcludedItemVisible()
                                            },
                                        MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Passes null for permissions. In HideIfNotEnoughPermission mode a null list skips
        /// CheckPermission and an empty list passes All, so in either case only the two conditions
        /// and the license state decide.
        /// </summary>
        public static MenuPermItem PriceListMenuReport
        {
            get
            {
                return new MenuPermItem(
                    new MenuReportTab(),
                    null,
                    new IMenuItemVisibleCondition[]
                        {new MenuVisibilityCondition(), 
                        new BackOfficeLiteExcludedItemVisible()
                        },
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Built from the tab alone; the tab itself gets no caption argument.
        /// </summary>
        public static MenuPermItem PriceListPriceCategories
        {
            get { return new MenuPermItem(new PriceCategoriesManagerTab()); }
        }

        /// <summary>
        /// Fast menu editor, gated by CAN_VIEW_QUICK_MENU.
        /// </summary>
        public static MenuPermItem PriceListFastMenuEditor
        {
            get { return new MenuPermItem(new FastMenuEditorTab(), new[] { Permission.CAN_VIEW_QUICK_MENU }); }
        }

        /// <summary>
        /// Same null-permission, two-condition arrangement as PriceListMenuReport, written on one
        /// line.
        /// </summary>
        public static MenuPermItem ConsolidatedPriceList
        {
            get { return new MenuPermItem(new ConsolidatedPriceListTab(), null, new IMenuItemVisibleCondition[] { new MenuVisibilityCondition(), new BackOfficeLiteExcludedItemVisible() }, MenuPermItem.ItemShowMode.HideIfNotEnoughPermission); }
        }

        /// <summary>
        /// Same arrangement as PriceListMenuReport, for the schedules manager tab.
        /// </summary>
        public static MenuPermItem Schedules
        {
            get
            {
                return new MenuPermItem(new SchedulesManagerTab(),
                    null,
                    new IMenuItemVisibleCondition[]
                        {
                            new MenuVisibilityCondition(),
                            new BackOfficeLiteExcludedItemVisible()
                        },
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Chart of accounts tab with its own view permission.
        /// </summary>
        public static MenuPermItem FinancesChartOfAccounts
        {
            get
            {
                return new MenuPermItem(new ChartOfAccountsTab(CommonBackOfficeResources.NavigationPanelMenuItemFinancesChartOfAccounts), new[] { Permission.CAN_VIEW_CHART_OF_ACCOUNTS });
            }
        }

        /// <summary>
        /// Cash book tab gated by CAN_VIEW_CASH_BOOK, which FinancesConsolidatedCashBook shares.
        /// </summary>
        public static MenuPermItem FinancesCashBook
        {
            get
            {
                return new MenuPermItem(new CashBookTab(CommonBackOfficeResources.NavigationPanelMenuItemFinancesCashBook), new[] { Permission.CAN_VIEW_CASH_BOOK });
            }
        }

        /// <summary>
        /// Unpaid invoices and unpaid outgoing documents share CAN_ACCESS_INVOICE_PAYMENT.
        /// </summary>
        public static MenuPermItem FinancesUnpaidInvoices
        {
            get
            {
                return new MenuPermItem(new UnpaidInvoicesTab(CommonBackOfficeResources.NavigationPanelMenuItemPayInvoices),
                                        new[] { Permission.CAN_ACCESS_INVOICE_PAYMENT });
            }
        }

        /// <summary>
        /// Shares the invoice payment permission with FinancesUnpaidInvoices.
        /// </summary>
        public static MenuPermItem FinancesUnpaidOutgoingDocuments
        {
            get
            {
                return new MenuPermItem(new UnpaidOutgoingDocumentsTab(CommonBackOfficeResources.NavigationPanelMenuItemUnpaidOutgoingDocuments),
                                        new[] { Permission.CAN_ACCESS_INVOICE_PAYMENT });
            }
        }

        /// <summary>
        /// Importing and exporting bank statements use separate permissions, so a user can hold one
        /// without the other.
        /// </summary>
        public static MenuPermItem FinancesLoadBankStatements
        {
            get
            {
                return new MenuPermItem(new LoadBankStatementsTab(CommonBackOfficeResources.NavigationPanelMenuItemLoadBankStatements),
                                        new[] { Permission.CAN_IMPORT_BANK_TRANSACTIONS });
            }
        }

        /// <summary>
        /// Export counterpart of FinancesLoadBankStatements, gated by CAN_EXPORT_BANK_TRANSACTIONS.
        /// </summary>
        public static MenuPermItem FinancesExportBankStatements
        {
            get
            {
                return new MenuPermItem(new ExportBankStatementsTab(CommonBackOfficeResources.NavigationPanelMenuItemExportBankStatements),
                                        new[] { Permission.CAN_EXPORT_BANK_TRANSACTIONS });
            }
        }

        /// <summary>
        /// Hosts PaymentScheduleManagerControl, named with its full namespace. Access is tied to
        /// the scheduled payments chart permission.
        /// </summary>
        public static MenuPermItem FinancesPaymentSchedule
        {
            get
            {
                return new MenuPermItem(
                    new TypedTabPage<Brarovo.UI.PaymentSchedule.PaymentScheduleManagerControl>(
                        CommonBackOfficeResources.NavigationPanelMenuItemPaymentSchedule, 415),
                    new[] {Permission.CAN_VIEW_SCHEDULED_PAYMENTS_CHART});
            }
        }

        /// <summary>
        /// Web link item opened in a browser. It reuses the sales reports permission rather than
        /// one specific to forecasts.
        /// </summary>
        public static MenuPermItem SalesForecast
        {
            get
            {
                return new MenuPermItem(CommonBackOfficeResources.NavigationPanelMenuItemSalesForecast,
                    () => SafeBrowserOpener.OpenBraratroWeb(BraratroWebLinkType.SalesForecast),
                    new []{Permission.CAN_ACCESS_SALES_REPORTS});
            }
        }

        /// <summary>
        /// Lists three scheduled-payment permissions. The show mode the constructor sets decides in
        /// CheckPermission whether any one is enough, all three are needed, or the list is not
        /// consulted at all.
        /// </summary>
        public static MenuPermItem FinancesPaymentsManager
        {
            get
            {
                return new MenuPermItem(
                    new TypedTabPage<Brarovo.UI.PaymentSchedule.PaymentsManagerControl>(
                        CommonBackOfficeResources.NavigationPanelMenuItemFinancesPaymentsManager, 414),
                    new[] {Permission.CAN_VIEW_SCHEDULED_PAYMENTS_REQUEST, Permission.CAN_VIEW_SCHEDULED_PAYMENTS, Permission.CAN_VIEW_SCHEDULED_INCOMINGS});
            }
        }

        /// <summary>
        /// Cash flow categories tab, gated by the permission to edit cash flow articles.
        /// </summary>
        public static MenuPermItem FinancesCashFlowCategories
        {
            get
            {
                return new MenuPermItem(
                    new CashFlowCategoriesTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemFinancesCashFlowCategories),
                    new[] {Permission.CAN_EDIT_CASH_FLOW_ARTICLES});
            }
        }

        /// <summary>
        /// Lite-excluded cash flow report with its own view permission.
        /// </summary>
        public static MenuPermItem FinancesCashFlowReport
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new CashFlowReportTab(CommonBackOfficeResources.NavigationPanelMenuItemFinancesCashFlowReport),
                    new[] { Permission.CAN_VIEW_CASH_FLOW_REPORT });
            }
        }

        /// <summary>
        /// Shares CAN_VIEW_CASH_BOOK with FinancesCashBook.
        /// </summary>
        public static MenuPermItem FinancesConsolidatedCashBook
        {
            get
            {
                return new MenuPermItem(new ConsolidatedCashBookTab(CommonBackOfficeResources.NavigationPanelMenuItemFinancesConsolidatedCashBook),
                    new[] { Permission.CAN_VIEW_CASH_BOOK });
            }
        }

        /// <summary>
        /// The mode goes to TypedTabPage as the string form of
        /// SalesAnalysisControlMode.AbcXyzAnalysis. HideIfNotEnoughPermission requires both
        /// CAN_ACCESS_REPORTS and CAN_ACCESS_SALES_REPORTS. If the constructor keeps the null
        /// conditions, ProcessConditions returns true at once.
        /// </summary>
        public static MenuPermItem FinancesAbcXyzAnalysis
        {
            get
            {
                return new MenuPermItem(
                    new TypedTabPage<SalesAnalysisControl>(
                        CommonBackOfficeResources.NavigationPanelMenuItemFinancesAbcXyzAnalysis, 116, SalesAnalysisControlMode.AbcXyzAnalysis.ToString()),
                    new[] {Permission.CAN_ACCESS_REPORTS, Permission.CAN_ACCESS_SALES_REPORTS},
                    null,
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Uses its own tab type and has no permissions, unlike the finance ABC/XYZ item, which
        /// requires two.
        /// </summary>
        public static MenuPermItem FoodcostAbcXyzAnalysis
        {
            get
            {
                return new MenuPermItem(
                    new FoodcostAbcXyzAnalysisTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemFoodcostAbcXyzAnalysis, 117));
            }
        }

        /// <summary>
        /// Incoming and outgoing service documents share CAN_VIEW_SERVICES.
        /// </summary>
        public static MenuPermItem DocInServiceMenuItem
        {
            get
            {
                return new MenuPermItem(new IncomingServiceTab(CommonBackOfficeResources.NavigationPanelMenuItemDocInService),
                                        new[] { Permission.CAN_VIEW_SERVICES });
            }
        }

        /// <summary>
        /// Outgoing counterpart of DocInServiceMenuItem, with the same permission.
        /// </summary>
        public static MenuPermItem DocOutServiceMenuItem
        {
            get
            {
                return new MenuPermItem(new OutgoingServiceTab(CommonBackOfficeResources.NavigationPanelMenuItemDocOutService),
                                        new[] { Permission.CAN_VIEW_SERVICES });
            }
        }

        /// <summary>
        /// Unlike the other NomenclatureTab items, this one carries a permission,
        /// CAN_VIEW_NOMENCLATURE, and filters to ProductType.SERVICE.
        /// </summary>
        public static MenuPermItem ServiceGoods
        {
            get
            {
                return new MenuPermItem(
                    new NomenclatureTab(CommonBackOfficeResources.NavigationPanelMenuItemNomenclatureServices,
                                        ProductType.SERVICE),
                    new[] {Permission.CAN_VIEW_NOMENCLATURE});
            }
        }

        /// <summary>
        /// Currency manager tab with no permissions.
        /// </summary>
        public static MenuPermItem Currencies
        {
            get
            {
                return new MenuPermItem(new CurrencyManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemCurrencyManager));
            }
        }

        /// <summary>
        /// Currency rates tab with no permissions.
        /// </summary>
        public static MenuPermItem CurrencyRates
        {
            get
            {
                return new MenuPermItem(new CurrencyRateManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemCurrencyRates));
            }
        }

        /// <summary>
        /// A subgroup label, not a clickable item. ShowItemsByPermissions starts a new subgroup at
        /// each label and uses user.HasPermission on the label's permission, together with the
        /// label's conditions, to decide whether the items after it may show at all.
        /// </summary>
        public static MenuPermSubGroupLabel SuppliersSubGroup
        {
            get
            {
                return new MenuPermSubGroupLabel(
                    CommonBackOfficeResources.NavigationPanelSubGroupSuppliers,
                    Permission.CAN_ACCESS_SUPPLIER);
            }
        }

        /// <summary>
        /// PartnerManagerTab is limited to suppliers by UserType.SUPPLIER. GuestsMenuItem reuses
        /// the class with UserType.BRDUSER.
        /// </summary>
        public static MenuPermItem SuppliersMenuItem
        {
            get
            {
                return new MenuPermItem(new PartnerManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemSuppliers, UserType.SUPPLIER),
                                        new[] { Permission.CAN_ACCESS_SUPPLIER });
            }
        }

        /// <summary>
        /// OLAP report tab for the STOCK report with no permissions. DeliveryReportsMenuItem builds
        /// the same tab type but takes its permission from the report definition.
        /// </summary>
        public static MenuPermItem ProductStockReportsMenuItem
        {
            get { return new MenuPermItem(new OLAPReportTab(CommonBackOfficeResources.ProductStockReports, OlapReports.STOCK)); }
        }

        /// <summary>
        /// The three counteragent summary reports share CounteragentSummaryReportTab and differ in
        /// mode and permission: Summary with CAN_ACCESS_SUPPLIER, Client with CAN_ACCESS_GUEST,
        /// Personnel with CAN_READ_EMPLOYEES_PAYMENT.
        /// </summary>
        public static MenuPermItem CounteragentSuppliersSummaryReport
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new CounteragentSummaryReportTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemCounteragentSuppliersSummaryReport,
                        CounteragentSummaryReportMode.Summary),
                    new[] {Permission.CAN_ACCESS_SUPPLIER});
            }
        }

        /// <summary>
        /// Label gated by CAN_ACCESS_GUEST, checked with user.HasPermission when the subgroup
        /// starts.
        /// </summary>
        public static MenuPermSubGroupLabel GuestsSubGroup
        {
            get
            {
                return new MenuPermSubGroupLabel(
                    CommonBackOfficeResources.NavigationPanelSubGroupGuests,
                    Permission.CAN_ACCESS_GUEST);
            }
        }

        /// <summary>
        /// Passes no permission list, unlike SuppliersMenuItem, which requires CAN_ACCESS_SUPPLIER
        /// for the same tab type.
        /// </summary>
        public static MenuPermItem GuestsMenuItem
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new PartnerManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemGuests, UserType.BRDUSER));
            }
        }

        /// <summary>
        /// Client-mode summary report, gated by CAN_ACCESS_GUEST.
        /// </summary>
        public static MenuPermItem CounteragentGuestsSummaryReport
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new CounteragentSummaryReportTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemCounteragentGuestsSummaryReport,
                        CounteragentSummaryReportMode.Client),
                    new[] { Permission.CAN_ACCESS_GUEST });
            }
        }

        /// <summary>
        /// The tab comes from a factory method on BrdCustomersTabPage rather than a constructor.
        /// DeliveryUsers uses a sibling factory.
        /// </summary>
        public static MenuPermItem BRDGuestsMenuItem
        {
            get
            {
                return new MenuPermItem(
                    BrdCustomersTabPage.CreateBrdGuestsUsersTabPage(),
                    new []{Permission.CAN_ACCESS_GUEST});
            }
        }

        /// <summary>
        /// Label gated by CAN_ACCESS_PERSONNEL. ReportGroupCounteragents uses the same permission.
        /// </summary>
        public static MenuPermSubGroupLabel PersEmployeesSubGroup
        {
            get
            {
                return new MenuPermSubGroupLabel(
                    CommonBackOfficeResources.NavigationPanelSubGroupPersEmployees,
                    Permission.CAN_ACCESS_PERSONNEL);
            }
        }

        /// <summary>
        /// Personnel-mode summary report, gated by the permission to read employee payments.
        /// </summary>
        public static MenuPermItem CounteragentPersonnelSummaryReport
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new CounteragentSummaryReportTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemCounteragentPersonnelSummaryReport,
                        CounteragentSummaryReportMode.Personnel),
                    new[] { Permission.CAN_READ_EMPLOYEES_PAYMENT });
            }
        }

        public static MenuPermSubGroupLabel ReportGroupFinances
        {
            get
            {
                return new MenuPermSubGroupLabel(
                    CommonBackOfficeResources.NavigationPanelSubGroupReportFinances,
                    Permission.CAN_ACCESS_FINANCES);
            }
        }

        /// <summary>
        /// Lite-excluded balance sheet report with its own view permission.
        /// </summary>
        public static MenuPermItem ReportBalanceSheet
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new BalanceSheetGridTab(CommonBackOfficeResources.NavigationPanelMenuItemReportBalanceSheet),
                    new[] { Permission.CAN_VIEW_BALANCE_SHEET_REPORT });
            }
        }

        /// <summary>
        /// Lite-excluded profit and loss report with its own view permission.
        /// </summary>
        public static MenuPermItem ReportPandL
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new PandLReportTab(CommonBackOfficeResources.NavigationPanelMenuItemReportPandL),
                    new[] { Permission.CAN_VIEW_PANDL_REPORT });
            }
        }

        /// <summary>
        /// The tab type is named by its full namespace. Its single permission is given as a List
        /// rather than an array.
        /// </summary>
        public static MenuPermItem BudgetFlow
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new Brarovo.Finances.BudgetFlow.BudgetListTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemBudgetFlow),
                        new List<Permission>
                        {
                            Permission.CAN_VIEW_BUDGET
                        });
            }
        }

        /// <summary>
        /// OLAP tab for the TRANSACTIONS report, gated by its own OLAP permission.
        /// </summary>
        public static MenuPermItem ReportTransactionsOlap
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new OLAPReportTab(CommonBackOfficeResources.NavigationPanelMenuItemReportTransactionsOlap, OlapReports.TRANSACTIONS),
                    new[] { Permission.CAN_VIEW_OLAP_TRANSACTIONS_REPORT });
            }
        }

        /// <summary>
        /// Label for store reports, gated by CAN_VIEW_STORE_REST. ReportGoodMove also requires that
        /// permission itself.
        /// </summary>
        public static MenuPermSubGroupLabel ReportGroupStores
        {
            get
            {
                return new MenuPermSubGroupLabel(
                    CommonBackOfficeResources.NavigationPanelSubGroupReportStores,
                    Permission.CAN_VIEW_STORE_REST);
            }
        }

        /// <summary>
        /// Store balance tab with no permissions.
        /// </summary>
        public static MenuPermItem ReportStoreBalance
        {
            get { return new MenuPermItem(new StoreBalanceManagerTab(CommonBackOfficeResources.NavigationPanelMenuItemReportStoreBalance)); }
        }

        /// <summary>
        /// ReportGoodsMove and ReportGoodMove are different tab types. This one has no permission;
        /// the other requires CAN_VIEW_STORE_REST.
        /// </summary>
        public static MenuPermItem ReportGoodsMove
        {
            get { return new MenuPermItem(new GoodsMoveTab(CommonBackOfficeResources.NavigationPanelMenuItemReportGoodsMove)); }
        }

        /// <summary>
        /// Requires CAN_VIEW_STORE_REST as an item permission, on top of anything a label above it
        /// may demand.
        /// </summary>
        public static MenuPermItem ReportGoodMove
        {
            get
            {
                return new MenuPermItem(
                    new GoodMoveReportTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemReportGoodMove),
                        new[] { Permission.CAN_VIEW_STORE_REST });
            }
        }

        /// <summary>
        /// Cost price report with no permissions.
        /// </summary>
        public static MenuPermItem ReportCostPrice
        {
            get
            {
                return new MenuPermItem(
                    new CostPriceReportTabPage(
                        CommonBackOfficeResources.NavigationPanelMenuItemReportCostPrice));
            }
        }

        /// <summary>
        /// Torg29TabPage built from its caption, with no permissions.
        /// </summary>
        public static MenuPermItem ReportTorg29
        {
            get
            {
                return new MenuPermItem(
                    new Torg29TabPage(
                        CommonBackOfficeResources.NavigationPanelMenuItemReportTorg29));
            }
        }

        /// <summary>
        /// Lite-excluded certificate report with no permissions.
        /// </summary>
        public static MenuPermItem ReportCertificate
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new SertificateReportTabPage(
                        CommonBackOfficeResources.NavigationPanelMenuItemReportCertificate));
            }
        }

        /// <summary>
        /// Ingredient entry report with no permissions.
        /// </summary>
        public static MenuPermItem ReportIngridientEntry
        {
            get
            {
                return new MenuPermItem(
                    new IngridientEntryTabForm(
                        CommonBackOfficeResources.NavigationPanelMenuItemReportIngridientEntry));
            }
        }

        /// <summary>
        /// The only item in this class that requires CAN_VIEW_USER_REPORTS.
        /// </summary>
        public static MenuPermItem ReportCustomize
        {
            get
            {
                return new MenuPermItem(
                    new CustomizeReportTabPage(
                        CommonBackOfficeResources.NavigationPanelMenuItemReportCustomize),
                        new [] { Permission.CAN_VIEW_USER_REPORTS });
            }
        }

        /// <summary>
        /// Label gated by CAN_ACCESS_SALES_REPORTS.
        /// </summary>
        public static MenuPermSubGroupLabel ReportGroupSales
        {
            get
            {
                return new MenuPermSubGroupLabel(
                    CommonBackOfficeResources.NavigationPanelSubGroupReportSales,
                    Permission.CAN_ACCESS_SALES_REPORTS);
            }
        }

        /// <summary>
        /// The foodcost label reuses the sales reports permission. A user without
        /// CAN_ACCESS_SALES_REPORTS therefore sees neither this label nor ReportGroupSales, nor any
        /// item under either, because currentSubGroupItemVisible is false for both subgroups.
        /// </summary>
        public static MenuPermSubGroupLabel ReportGroupFoodcost
        {
            get
            {
                return new MenuPermSubGroupLabel(
                    CommonBackOfficeResources.NavigationPanelSubGroupReportFoodcost,
                    Permission.CAN_ACCESS_SALES_REPORTS);
            }
        }

        /// <summary>
        /// The tab comes from SalesReportTab.CreateDefault rather than a constructor.
        /// </summary>
        public static MenuPermItem ReportPeriodSales
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    SalesReportTab.CreateDefault(),
                    new[] { Permission.CAN_ACCESS_SALES_REPORTS });
            }
        }

        /// <summary>
        /// Not-sold items report gated by the sales reports permission.
        /// </summary>
        public static MenuPermItem ReportNotSoldItems
        {
            get
            {
                return new MenuPermItem(new NotSoldItemReportTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemNotSoldItemReport),
                        new[] { Permission.CAN_ACCESS_SALES_REPORTS });

            }
        }

        /// <summary>
        /// Lite-excluded reserves report gated by the sales reports permission.
        /// </summary>
        public static MenuPermItem ReportReservesMenuItem
        {
            get { return new MenuBraratroLiteExcludedPermItem(
                new ReservesPageTab(
                    CommonBackOfficeResources.NavigationPanelMenuItemReportReserves),
                    new[] { Permission.CAN_ACCESS_SALES_REPORTS });

        }
        }

        /// <summary>
        /// Same OLAP tab type as the stock report, with the SALES report and the sales reports
        /// permission.
        /// </summary>
        public static MenuPermItem ReportSalesOlap
        {
            get
            {
                return new MenuPermItem(
                    new OLAPReportTab(CommonBackOfficeResources.NavigationPanelMenuItemReportSalesOlap, OlapReports.SALES),
                    new[] { Permission.CAN_ACCESS_SALES_REPORTS });
            }
        }

        /// <summary>
        /// Cheque report gated by the sales reports permission.
        /// </summary>
        public static MenuPermItem ReportCheque
        {
            get
            {
                return new MenuPermItem(new ChequeReportTab(CommonBackOfficeResources.NavigationPanelMenuItemReportCheque),
                                        new[] { Permission.CAN_ACCESS_SALES_REPORTS });
            }
        }

        /// <summary>
        /// VatInvoicesReportTab takes no caption. Visibility depends on a regional feature
        /// condition for IT_EINVOICE, constructed with a second argument of false.
        /// </summary>
        public static MenuPermItem VatInvoicesReport
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(new VatInvoicesReportTab(),
                                                        new[] { Permission.CAN_ACCESS_SALES_REPORTS },
                                                        new RegionalFeatureVisibleCondition(RegionalFeatureId.IT_EINVOICE, false).AsSequence());
            }
        }

        /// <summary>
        /// HideIfNotEnoughPermission requires both store rest and supplier access. For example, a
        /// user with CAN_VIEW_STORE_REST alone gets All false, and the item is hidden.
        /// </summary>
        public static MenuPermItem ReportSuppliersPriceList
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(new SuppliersPriceListReportTab(CommonBackOfficeResources.NavigationPanelMenuItemSuppliersPriceList),
                                        new List<Permission> { Permission.CAN_VIEW_STORE_REST, Permission.CAN_ACCESS_SUPPLIER },
                                        MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        public static MenuPermItem AlcoholDeclaration
        {
            get
            {
                // A placeholder item with no caption and no action whose condition always returns
                // false, so it never shows. It can only be found through its Id.
                return new MenuPermItem(string.Empty, null, new List<Permission>(),
                    MenuItemVisibleConditionFactory.CreateConditions(() => false))
                {
                    Id = "AlcoholDeclaration"
                };
            }
        }

        /// <summary>
        /// Another hidden placeholder found by its Id. Its single condition returns false, so in
        /// either show mode ProcessConditions tests, both All and Any give false.
        /// </summary>
        public static MenuPermItem AlcoholDeclarationJournal
        {
            get
            {
                return new MenuPermItem(string.Empty, null, new List<Permission>(),
                    MenuItemVisibleConditionFactory.CreateConditions(() => false))
                {
                    Id = "AlcoholDeclarationJournal"
                };
            }
        }

        /// <summary>
        /// The counteragent reports label reuses CAN_ACCESS_PERSONNEL, the permission of
        /// PersEmployeesSubGroup.
        /// </summary>
        public static MenuPermSubGroupLabel ReportGroupCounteragents
        {
            get
            {
                return new MenuPermSubGroupLabel(
                    CommonBackOfficeResources.NavigationPanelSubGroupReportCounteragents,
                    Permission.CAN_ACCESS_PERSONNEL);
            }
        }

        /// <summary>
        /// This and the next two reports require CAN_ACCESS_PERSONNEL plus a second permission.
        /// HideIfNotEnoughPermission makes both mandatory.
        /// </summary>
        public static MenuPermItem ReportUser
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new UserReportTab(CommonBackOfficeResources.NavigationPanelMenuItemReportUser),
                    new[] { Permission.CAN_ACCESS_PERSONNEL, Permission.CAN_READ_EMPLOYEES_PAYMENT },
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Same two permissions and show mode as ReportUser.
        /// </summary>
        public static MenuPermItem ReportSalary
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new SalaryReportTab(CommonBackOfficeResources.NavigationPanelMenuItemReportSalary),
                    new[] { Permission.CAN_ACCESS_PERSONNEL, Permission.CAN_READ_EMPLOYEES_PAYMENT },
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Needs personnel access and medical analysis access together.
        /// </summary>
        public static MenuPermItem ReportMedicalBooks
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new MedicalBooksReportTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemReportMedicalBooks),
                    new[] { Permission.CAN_ACCESS_PERSONNEL, Permission.CAN_ACCESS_MEDICAL_ANALYSIS },
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// PayrollDocManagerTabPage takes no caption and is gated by the payroll view permission.
        /// </summary>
        public static MenuPermItem DocPayrollMenuItem
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new PayrollDocManagerTabPage(),
                    Permission.CAN_VIEW_EMPLOYEES_PAYROLL.AsSequence());
            }
        }

        /// <summary>
        /// The permission comes from the DELIVERIES OLAP report definition itself. Three conditions
        /// apply: the shared ItemVisibleIfChainOrRmsHasPos instance, the static delivery items
        /// condition and a new BackOfficeLiteExcludedItemVisible. Whether all or any must hold
        /// follows the default show mode in ProcessConditions.
        /// </summary>
        public static MenuPermItem DeliveryReportsMenuItem
        {
            get
            {
                return
                    new MenuPermItem(
                        new OLAPReportTab(
                            CommonBackOfficeResources.DeliveryReports,
                            OlapReports.DELIVERIES,
                            false,
                            509)
                        ,
                        OlapReports.DELIVERIES.Permission.AsSequence(),
                        new IMenuItemVisibleCondition[]
                            {
                                ItemVisibleIfChainOrRmsHasPos.Instance,
                                Brarovo.Configuration.DeliverySettings.DeliveryMenuItemVisibleConditions.
                                DeliveryItemsVisibleCondition,
                                new BackOfficeLiteExcludedItemVisible()
                            });
            }
        }

        /// <summary>
        /// A label built from its caption alone, with no permission argument.
        /// </summary>
        public static MenuPermSubGroupLabel ReportGroupPurchases
        {
            get
            {
                return new MenuPermSubGroupLabel(
                    CommonBackOfficeResources.NavigationPanelGroupPurchases);
            }
        }

        /// <summary>
        /// Purchasing report gated by CAN_VIEW_PURCHASES_REPORTS, which
        /// PurchasesDeviationsReportMenuItem shares.
        /// </summary>
        public static MenuPermItem PurchasingReportMenuItem
        {
            get
            {
                return new MenuPermItem(
                    new PurchasingReportTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemPurchasingReport),
                        new[] { Permission.CAN_VIEW_PURCHASES_REPORTS });
            }
        }

        /// <summary>
        /// FoodcostWizard, FoodcostPriceDynamics and FoodcostWhatIf each host their control type in
        /// TypedTabPage, with a caption and a numeric argument but no permissions.
        /// </summary>
        public static MenuPermItem FoodcostWizard
        {
            get
            {
                return new MenuPermItem(
                    new TypedTabPage<FoodcostWizardControl>(
                        CommonBackOfficeResources.NavigationPanelMenuItemFoodcostWizard, 622));
            }
        }

        /// <summary>
        /// Same shape as FoodcostWizard, with FoodcostPriceDynamicsControl.
        /// </summary>
        public static MenuPermItem FoodcostPriceDynamics
        {
            get
            {
                return new MenuPermItem(
                    new TypedTabPage<FoodcostPriceDynamicsControl>(
                        CommonBackOfficeResources.NavigationPanelMenuItemFoodcostPriceDynamics, 623));
            }
        }

        /// <summary>
        /// Same shape, with FoodcostWhatIfAnalysisManager as the hosted type.
        /// </summary>
        public static MenuPermItem FoodcostWhatIf
        {
            get 
            { 
                return new MenuPermItem(
                    new TypedTabPage<FoodcostWhatIfAnalysisManager>(
                        CommonBackOfficeResources.NavigationPanelMenuItemFoodcostWhatIf, 624)); 
            }
        }

        /// <summary>
        /// Shares CAN_VIEW_PURCHASES_REPORTS with PurchasingReportMenuItem.
        /// </summary>
        public static MenuPermItem PurchasesDeviationsReportMenuItem
        {
            get
            {
                return new MenuPermItem(
                    new PurchasesDeviationsReportTab(
                        CommonBackOfficeResources.NavigationPanelMenuItemPurchasesDeviationsReport),
                    new[] { Permission.CAN_VIEW_PURCHASES_REPORTS });
            }
        }

        /// <summary>
        /// Web link item gated by the production access permission.
        /// </summary>
        public static MenuPermItem CookingPlan
        {
            get
            {
                return new MenuPermItem(CommonBackOfficeResources.NavigationPanelMenuItemCookingPlan,
                    () => SafeBrowserOpener.OpenBraratroWeb(BraratroWebLinkType.CookingPlan),
                    new []{Permission.CAN_ACCESS_PRODUCTION});
            }
        }

        /// <summary>
        /// Web link item gated by the permission to create external orders, which ProductionOrder
        /// also lists.
        /// </summary>
        public static MenuPermItem ElectronicOrder
        {
            get
            {
                return new MenuPermItem(CommonBackOfficeResources.NavigationPanelMenuItemElectronicOrder,
                    () => SafeBrowserOpener.OpenBraratroWeb(BraratroWebLinkType.ElectronicOrder),
                    new[] {Permission.CAN_CREATE_EXTERNAL_ORDERS});
            }
        }

        /// <summary>
        /// Third hidden placeholder with an always-false condition, identified only by its Id.
        /// </summary>
        public static MenuPermItem AlcoholReports
        {
            get
            {
                return new MenuPermItem(string.Empty, null, new List<Permission>(),
                    MenuItemVisibleConditionFactory.CreateConditions(() => false))
                {
                    Id = "AlcoholReports"
                };
            }
        }

        /// <summary>
        /// The label and BraratroWebReports share the same formatted caption. The label has no
        /// permission argument.
        /// </summary>
        public static MenuPermSubGroupLabel BraratroWebReportsGroup
        {
            get { return new MenuPermSubGroupLabel(string.Format(CommonBackOfficeResources.NavigationPanelMenuItemBraratroWebReports, "Talrodex App")); }
        }

        /// <summary>
        /// Needs sales reports and store rest permissions, combined according to the default show
        /// mode.
        /// </summary>
        public static MenuPermItem BraratroWebReports
        {
            get
            {
                return new MenuPermItem(
                    string.Format(CommonBackOfficeResources.NavigationPanelMenuItemBraratroWebReports, "Talrodex App"),
                    () => SafeBrowserOpener.OpenBraratroWeb(BraratroWebLinkType.Reports),
                    new[] { Permission.CAN_ACCESS_SALES_REPORTS, Permission.CAN_VIEW_STORE_REST });
            }
        }

        /// <summary>
        /// Discount card list with no permissions.
        /// </summary>
        public static MenuPermItem DiscountCardList
        {
            get { return new MenuPermItem(new DiscountCardListTab(CommonBackOfficeResources.NavigationPanelMenuItemDiscountCardList)); }
        }

        public static MenuPermItem ExchangeExportToStoreHouse
        {
            get
            {
                // The BDE path is read once, when the property getter builds the item. It is not
                // rechecked on every visibility pass.
                return new MenuBraratroLiteExcludedPermItem(
                    CommonBackOfficeResources.NavigationPanelMenuItemExchangeExportToStoreHouse,
                    OnExportToStoreHouse, visibleConditions: new RKeeperItemVisible(BDEHelper.HasBdePath()).AsSequence());
            }
        }

        /// <summary>
        /// As with ExchangeExportToStoreHouse, the BDE path test runs once when the item is built.
        /// This item also lists menu and sales import permissions.
        /// </summary>
        public static MenuPermItem ExchangeImportFromRKeeper
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    CommonBackOfficeResources.NavigationPanelMenuItemExchangeImportFromRKeeper, OnImportFromRKeeper,
                    new[]
                        {
                            Permission.CAN_IMPORT_MENU,
                            Permission.CAN_IMPORT_SALES
                        }, new RKeeperItemVisible(BDEHelper.HasBdePath()).AsSequence());
            }
        }

        /// <summary>
        /// Declared as MenuItem. This item and ExchangeManualDataTransfer share
        /// CentralOfficeExchangeVisibleCondition and carry no permissions.
        /// </summary>
        public static MenuItem CentralOfficeConnectionManagment
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    CommonBackOfficeResources.NavigationPanelMenuItemCentralOfficeConnectionManagment,
                    OnDataTransferManagment,
                    visibleConditions: new CentralOfficeExchangeVisibleCondition().AsSequence());
            }
        }

        /// <summary>
        /// Same condition as CentralOfficeConnectionManagment. A click runs OnManualDataTransfer.
        /// </summary>
        public static MenuPermItem ExchangeManualDataTransfer
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    CommonBackOfficeResources.NavigationPanelMenuItemExchangeManualDataTransfer,
                    OnManualDataTransfer,
                    visibleConditions: new CentralOfficeExchangeVisibleCondition().AsSequence());
            }
        }

        /// <summary>
        /// 1C export tab with no permissions or conditions.
        /// </summary>
        public static MenuPermItem ExchangeExportTo1C
        {
            get
            {
                return new MenuPermItem(new ExportTo1CTab(CommonBackOfficeResources.NavigationPanelMenuItemExchangeExportTo1C));
            }
        }

        /// <summary>
        /// No permissions and no conditions. A click opens the PDS import dialog.
        /// </summary>
        public static MenuPermItem ExchangeImportFromPDS
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(CommonBackOfficeResources.NavigationPanelMenuItemExchangeImportFromPDS,
                                        OnImportFromPDS);
            }
        }

        /// <summary>
        /// Lite-excluded upload tab whose caption resource is named differently from the navigation
        /// panel keys.
        /// </summary>
        public static MenuPermItem UploadNomenclatureToScalesItem
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new UploadNomenclatureTab(
                    CommonBackOfficeResources.UploadNomenclatureToScalesTabName));
            } 
        }

        public static MenuPermItem ExternalCashRegisterItem
        {
            get
            {
                // The item shows only while CompanySetup.IsEvotorOrFull is true. The condition is
                // evaluated through the lambda on each check, not fixed when the item is built.
                return new MenuPermItem(new ExternalCashRegisterTab(CommonBackOfficeResources.ExternalCashRegisterTabName),
                                        visibleConditions: MenuItemVisibleConditionFactory.CreateConditions(() =>
                                            CompanySetup.IsEvotorOrFull))
                           {
                               Id = "ExternalCashRegister"
                           };
            }
        }

        /// <summary>
        /// Visibility depends on KonturConnectionSettingsVisibleCondition. A click opens the
        /// connection dialog through OnConnectToEdi.
        /// </summary>
        public static MenuPermItem ConnectToEDIItem
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    CommonBackOfficeResources.NavigationPanelMenuItemConnectToEDI,
                    OnConnectToEdi,
                    visibleConditions: new KonturConnectionSettingsVisibleCondition().AsSequence());
            }
        }

        /// <summary>
        /// Lite-excluded EDI systems tab with no permissions.
        /// </summary>
        public static MenuPermItem EdiSystems
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(new EdiSystemsTabPage(CommonBackOfficeResources.NavigationPanelMenuItemEdiSystems));
            }
        }

        /// <summary>
        /// Web link whose caption is formatted with a fixed product name. Gated by
        /// CAN_ACCESS_EXCHANGE.
        /// </summary>
        public static MenuPermItem BraratroTransportSettings
        {
            get
            {
                return new MenuPermItem(string.Format(CommonBackOfficeResources.NavigationPanelMenuItemBraratroTransportSettings, "Talrodex Live"),
                    () => SafeBrowserOpener.OpenBraratroWeb(BraratroWebLinkType.TransportSettings),
                    new []{Permission.CAN_ACCESS_EXCHANGE});
            }
        }

        /// <summary>
        /// The Lite-excluded constructor takes the show mode before the conditions, the reverse of
        /// the MenuPermItem overload used in AdministrationPersonnelPermission. The single
        /// permission must be held, and the limit-settings condition must be true.
        /// </summary>
        public static MenuPermItem AdministrationSystemSettings
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new SystemSettingsTab(CommonBackOfficeResources.NavigationPanelMenuItemAdministrationSystemSettings),
                    new[]{Permission.CAN_ACCESS_ADMINISTRATION},
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission,
                    new LimitUserSettingsAccessVisibileCondition().AsSequence());
            }
        }

        /// <summary>
        /// Requires both CAN_ACCESS_ADMINISTRATION and DB_ADMINISTRATOR. A user with administration
        /// access alone fails the All check and does not see the item.
        /// </summary>
        public static MenuPermItem AdministrationDbMaintenance
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new DbMaintenanceTab(CommonBackOfficeResources.NavigationPanelMenuItemAdministrationDbMaintenance),
                    new[]{Permission.CAN_ACCESS_ADMINISTRATION, Permission.DB_ADMINISTRATOR},
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission,
                    new LimitUserSettingsAccessVisibileCondition().AsSequence());
            }
        }

        /// <summary>
        /// With no permissions or conditions, every user passes both checks. It is not marked
        /// IsNotLicensed, so CheckItemVisible hides it once the license has expired.
        /// </summary>
        public static MenuPermItem AdministrationChangePassword
        {
            get
            {
                return new MenuPermItem(CommonBackOfficeResources.NavigationPanelMenuItemAdministrationChangePassword, OnChangePasswordClick);
            }
        }

        /// <summary>
        /// A click runs OnSetupDevices, which detaches and rebuilds the card processor. Access
        /// needs the administration permission and the limit-settings condition.
        /// </summary>
        public static MenuPermItem AdministrationSetupDevices
        {
            get
            {
                return new MenuPermItem(
                    CommonBackOfficeResources.NavigationPanelMenuItemAdministrationSetupDevices, OnSetupDevices, new[] { Permission.CAN_ACCESS_ADMINISTRATION },
                    new LimitUserSettingsAccessVisibileCondition().AsSequence());
            }
        }

        /// <summary>
        /// PrintTemplateManagerTab is created with showFunctionReference set to false and no
        /// caption argument.
        /// </summary>
        public static MenuPermItem ReportTemplatesMenuItem
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new PrintTemplateManagerTab(
                        showFunctionReference: false),
                    new[] {Permission.CAN_ACCESS_ADMINISTRATION});
            }
        }

        /// <summary>
        /// Marked IsNotLicensed, so it still shows after license expiry. CAN_ACCESS_ADMINISTRATION
        /// applies as usual.
        /// </summary>
        public static MenuPermItem AdministrationAppLanguage
        {
            get
            {
                return new MenuPermItem(CommonBackOfficeResources.NavigationPanelMenuItemAppLanguage, OnChangeAppLanguage,
                                        new[] { Permission.CAN_ACCESS_ADMINISTRATION }) { IsNotLicensed = true };
            }
        }

        /// <summary>
        /// Also IsNotLicensed, so an administrator can still reach license setup after the license
        /// has expired, when most other items are hidden.
        /// </summary>
        public static MenuPermItem AdministrationSetupLicense
        {
            get
            {
                return new MenuPermItem(
                    CommonBackOfficeResources.NavigationPanelMenuItemAdministrationSetupLicense,
                    OnSetupLicense,
                    new[] {Permission.CAN_ACCESS_ADMINISTRATION}) { IsNotLicensed = true };
            }
        }

        /// <summary>
        /// The click lambda creates, shows and disposes the form in one step, so each click gets a
        /// fresh dialog owned by the main form.
        /// </summary>
        public static MenuPermItem AdministrationChangeUiTheme
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    CommonBackOfficeResources.NavigationPanelMenuItemAdministrationChangeUiTheme,
                    () =>
                    {
                        using (var form = new LookAndFeelChangeForm())
                        {
                            form.ShowDialog(MainFormInstance.MainForm);
                        }
                    });
            }
        }

        /// <summary>
        /// This is a method rather than a property because the click needs the visualization mode.
        /// However, OnRunTeamViewer does not use that mode when it calls the helper.
        /// </summary>
        public static MenuPermItem AdministrationRunTeamViewer(BackVisualizationMode backVisualizationMode)
        {
            // Built per call because the lambda captures backVisualizationMode. It is gated by
            // CAN_CLOSE_APPLICATION, and IsNotLicensed keeps it available after expiry.
            return new MenuPermItem(
                CommonBackOfficeResources.NavigationPanelMenuItemAdministrationRunTeamViewer,
                () => OnRunTeamViewer(backVisualizationMode),
                new[] { Permission.CAN_CLOSE_APPLICATION }) { IsNotLicensed = true };
        }

        /// <summary>
        /// Arguments are in the order tab, permissions, conditions, show mode. Both permissions are
        /// required, and the limit-settings condition must be true.
        /// </summary>
        public static MenuPermItem AdministrationPersonnelPermission
        {
            get
            {
                return new MenuPermItem(
                    new PermissionGridTab(),
                    new[] { Permission.CAN_ACCESS_ADMINISTRATION, Permission.CAN_VIEW_PERMISSIONS },
                    new LimitUserSettingsAccessVisibileCondition().AsSequence(),
                    MenuPermItem.ItemShowMode.HideIfNotEnoughPermission);
            }
        }

        /// <summary>
        /// Announcements tab gated by the permission to edit announcements.
        /// </summary>
        public static MenuPermItem Announcements
        {
            get
            {
                return new MenuPermItem(new AnnouncementsTab(CommonBackOfficeResources.NavigationPanelMenuItemAnnouncements),
                    new[] { Permission.CAN_EDIT_ANNOUNCEMENTS });
            }
        }

        /// <summary>
        /// The caption is formatted with a fixed product name. FranchiseVisibleCondition and
        /// CAN_ACCESS_EXCHANGE both apply.
        /// </summary>
        public static MenuPermItem FranchiseSettings
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new FranchiseSettingsTab(
                        string.Format(CommonBackOfficeResources.NavigationPanelMenuItemFranchiseSettings, "Talrodex Franchise")),
                    new[] { Permission.CAN_ACCESS_EXCHANGE },
                    visibleConditions: new FranchiseVisibleCondition().AsSequence());
            }
        }

        /// <summary>
        /// Needs guest access and delivery editing, combined according to the default show mode.
        /// </summary>
        public static MenuPermItem DeliveryUsers
        {
            get
            {
                return new MenuPermItem(
                    BrdCustomersTabPage.CreateDeliveryUsersTabPage(),
                    new []{Permission.CAN_ACCESS_GUEST, Permission.CAN_EDIT_DELIVERY});
            }
        }

        /// <summary>
        /// From here to DeliveryLogisticsSettings, each delivery tab is built without a caption
        /// argument and, except DeliveryStreets, requires CAN_ACCESS_ADMINISTRATION.
        /// </summary>
        public static MenuPermItem DeliveryCities
        {
            get
            {
                return new MenuPermItem(new CitiesTabPage(),
                                        new[] { Permission.CAN_ACCESS_ADMINISTRATION });
            }
        }

        /// <summary>
        /// The only delivery tab in this range gated by DELIVERY_EDIT_STREET instead of
        /// administration.
        /// </summary>
        public static MenuPermItem DeliveryStreets
        {
            get
            {
                return new MenuPermItem(new StreetsTabPage(),
                    new []{Permission.DELIVERY_EDIT_STREET});
            }
        }

        /// <summary>
        /// Delivery settings tab gated by administration.
        /// </summary>
        public static MenuPermItem DeliverySettings
        {
            get
            {
                return new MenuPermItem(
                    new DeliverySettingsTabPage(),
                    new[] {Permission.CAN_ACCESS_ADMINISTRATION});
            }
        }

        /// <summary>
        /// The tab type is named by its namespace under Configuration.DeliverySettings.
        /// </summary>
        public static MenuPermItem DeliveryConfirmation
        {
            get
            {
                return new MenuPermItem(new Configuration.DeliverySettings.DeliveryConfirmation.DeliveryConfirmationSettingsTabPage(), new[] {Permission.CAN_ACCESS_ADMINISTRATION});
            }
        }

        /// <summary>
        /// Delivery restrictions editor tab gated by administration.
        /// </summary>
        public static MenuPermItem DeliveryRestrictions
        {
            get
            {
                return new MenuPermItem(new Configuration.DeliverySettings.DeliveryRestrictionsEditor.DeliveryRestrictionsTabPage(), new[] { Permission.CAN_ACCESS_ADMINISTRATION });
            }
        }

        /// <summary>
        /// SMS notice settings tab gated by administration.
        /// </summary>
        public static MenuPermItem DeliveryNotice
        {
            get
            {
                return new MenuPermItem(new DeliverySmsSendingSettingsTabPage(), new[] {Permission.CAN_ACCESS_ADMINISTRATION});
            }
        }

        /// <summary>
        /// Delivery appearance settings tab gated by administration.
        /// </summary>
        public static MenuPermItem DeliveryAppearanceSettings
        {
            get
            {
                return new MenuPermItem(new Configuration.DeliverySettings.DeliveryAppearanceSettings.DeliveryAppearanceSettingsTabPage(), new[] { Permission.CAN_ACCESS_ADMINISTRATION });
            }
        }

        /// <summary>
        /// Marketing source tab gated by administration.
        /// </summary>
        public static MenuPermItem DeliveryMarketing
        {
            get
            {
                return new MenuPermItem(new MarketingSourceTabPage(), new[] {Permission.CAN_ACCESS_ADMINISTRATION});
            }
        }

        /// <summary>
        /// Survey items tab gated by administration.
        /// </summary>
        public static MenuPermItem DeliverySurvey
        {
            get
            {
                return new MenuPermItem(new SurveyItemsTabPage(), new[] {Permission.CAN_ACCESS_ADMINISTRATION});
            }
        }

        /// <summary>
        /// Auto-addition settings tab gated by administration.
        /// </summary>
        public static MenuPermItem DeliveryAutoAddition
        {
            get
            {
                return new MenuPermItem(new AutoAdditionSettingsTabPage(),
                    new[] { Permission.CAN_ACCESS_ADMINISTRATION });
            }
        }

        /// <summary>
        /// Adds the static LogisticsItemsVisibleCondition as its only condition.
        /// </summary>
        public static MenuPermItem DeliveryLogisticsSettings
        {
            get
            {
                return new MenuPermItem(
                    new LogisticsSettingsTabPage(),
                    new[] { Permission.CAN_ACCESS_ADMINISTRATION },
                    new [] { Configuration.DeliverySettings.DeliveryMenuItemVisibleConditions.LogisticsItemsVisibleCondition });
            }
        }

        /// <summary>
        /// Reuses the sales reports permission for the heat map.
        /// </summary>
        public static MenuPermItem DeliveryHeatMap
        {
            get
            {
                return new MenuPermItem(new Brarovo.Configuration.DeliveryHeatMap.DeliveryHeatMapTabPage(),
                    new[] {Permission.CAN_ACCESS_SALES_REPORTS});
            }
        }

        /// <summary>
        /// The edit and approve delivery permissions are combined under the default show mode. The
        /// static terminal workload condition is added as well.
        /// </summary>
        public static MenuPermItem DeliveryTerminalWorkReport
        {
            get
            {
                return new MenuPermItem(new Configuration.DeliverySettings.TerminalsWorkloadReport.TerminalWorkloadReportTabPage(),
                    new List<Permission>
                        {
                            Permission.CAN_EDIT_DELIVERY,
                            Permission.CAN_APPROVE_DELIVERY
                        },
                    new[] { Configuration.DeliverySettings.DeliveryMenuItemVisibleConditions.TerminalWorkloadVisibleCondition });
            }
        }

        /// <summary>
        /// Passes the static braratroBizConnectionTab, so every item built here shares one
        /// connection tab while the settings tab is new each time. The caption is formatted with a
        /// fixed product name.
        /// </summary>
        public static MenuPermItem BraratroCard51Settings
        {
            get
            {
                return new MenuBraratroLiteExcludedPermItem(
                    new BraratroCard51SettingsTabPage(string.Format(CommonBackOfficeResources.NavigationPanelMenuItemBraratroCard51Settings,
                                                                "Talrodex Loyalty"),
                                                  braratroBizConnectionTab),
                    new [] { Permission.CAN_ACCESS_ADMINISTRATION });
            }
        }

        /// <summary>
        /// Help, About, ReleaseNotes and OnlineDocumentation are IsNotLicensed and pass no
        /// permissions, so they stay visible after license expiry.
        /// </summary>
        public static MenuPermItem Help
        {
            get
            {
                return new MenuPermItem(CommonBackOfficeResources.NavigationPanelMenuItemHelp, OnHelpClick)
                    {
                        IsNotLicensed = true
                    };
            }
        }

        /// <summary>
        /// A click shows the About form modally through OnShowAboutClick.
        /// </summary>
        public static MenuPermItem About
        {
            get
            {
                return new MenuPermItem(CommonBackOfficeResources.NavigationPanelMenuItemAbout, OnShowAboutClick)
                    {
                        IsNotLicensed = true
                    };
            }
        }

        /// <summary>
        /// The caption includes VersionInfo.CurrentVersion through String.Format.
        /// </summary>
        public static MenuPermItem ReleaseNotes
        {
            get
            {
                return new MenuPermItem(new ReleaseNotesPageTab(String.Format(CommonBackOfficeResources.NavigationPanelMenuItemReleaseNotes, VersionInfo.CurrentVersion)))
                        {
                            IsNotLicensed = true
                        };
            }
        }

        /// <summary>
        /// Online documentation tab, IsNotLicensed, with no permissions.
        /// </summary>
        public static MenuPermItem OnlineDocumentation
        {
            get
            {
                return new MenuPermItem(new OnlineDocumentationPageTab(
                    CommonBackOfficeResources.NavigationPanelMenuItemOnlineDocumentation))
                {
                    IsNotLicensed = true
                };
            }
        }

        /// <summary>
        /// Start page tab with no caption, permissions or conditions. It is not IsNotLicensed, so
        /// it is hidden after license expiry.
        /// </summary>
        public static MenuPermItem StartPage
        {
            get
            {
                return new MenuPermItem(new StartPageTab());
            }
        }

        #endregion

        #region Click handlers

        /// <summary>
        /// Opens the reference data transfer dialog modally over the main form. The using block
        /// disposes it once ShowDialog returns, as in the other dialog handlers below.
        /// </summary>
        public static void OnTransferReferenceData()
        {
            using (var transferForm = new TransferReferenceDataDialog())
            {
                transferForm.ShowDialog(MainFormInstance.MainForm);
            }
        }

        /// <summary>
        /// Private; within this class only CentralOfficeConnectionManagment refers to it. The
        /// dialog is owned by the main form and disposed when it closes.
        /// </summary>
        private static void OnDataTransferManagment()
        {
            using (var masterServer = new MasterServerConnection())
            {
                masterServer.ShowDialog(MainFormInstance.MainForm);
            }
        }

        /// <summary>
        /// Hands off to ManualDataTransfer.RunDataTransfer and shows no dialog of its own.
        /// </summary>
        public static void OnManualDataTransfer()
        {
            ManualDataTransfer.RunDataTransfer();
        }

        /// <summary>
        /// Modal connection settings dialog, disposed on close.
        /// </summary>
        public static void OnConnectToEdi()
        {
            using (KonturConnectionSettings konturConnectionSettings = new KonturConnectionSettings())
            {
                konturConnectionSettings.ShowDialog(MainFormInstance.MainForm);
            }
        }

        /// <summary>
        /// Modal export dialog, disposed after ShowDialog returns.
        /// </summary>
        public static void OnExportToStoreHouse()
        {
            using (var dlg = new ExportToStoreHouseDialog())
            {
                dlg.ShowDialog(MainFormInstance.MainForm);
            }
        }

        /// <summary>
        /// Modal import dialog, disposed after ShowDialog returns.
        /// </summary>
        public static void OnImportFromRKeeper()
        {
            using (var dlg = new ImportFromRKeeperDialog())
            {
                dlg.ShowDialog(MainFormInstance.MainForm);
            }
        }

        /// <summary>
        /// Modal import dialog, disposed after ShowDialog returns.
        /// </summary>
        public static void OnImportFromPDS()
        {
            using (var dlg = new ImportFromPDSDialog())
            {
                dlg.ShowDialog(MainFormInstance.MainForm);
            }
        }

        /// <summary>
        /// The card processor is detached while the device dialog is open. Afterwards the key
        /// processor is rebuilt from the possibly changed configuration and attached again. If the
        /// dialog throws, the processor stays detached.
        /// </summary>
        public static void OnSetupDevices()
        {
            CardProcessor.INSTANCE.Detach();
            // The dialog gets the shared reader devices, keyboard, card reader and data terminal
            // configuration instances. Whatever it changes is therefore held in the same objects
            // the rebuild below reads.
            var input = new InputConfiguration.InputConfiguration(ReaderDevicesConfig.Instance, KeyboardInputService.Instance)
                            {
                                Config = CardReaderConfig.Instance,
                                DataTerminalConfig = DataTerminalDriverConfig.INSTANCE
                            };
            // Wrapping the already built variable in using disposes the dialog before the
            // processor is rebuilt.
            using (input)
            {
                input.ShowDialog(MainFormInstance.MainForm);
            }
            // CreateKeyProcessor runs before Attach, so the attached processor uses the key
            // processor built from the current card reader and reader device configuration and
            // from the back-office processors returned by Loader.
            CardProcessor.INSTANCE.CreateKeyProcessor(Loader.GetBackOfficeProcessors(), CardReaderConfig.Instance, ReaderDevicesConfig.Instance);
            CardProcessor.INSTANCE.Attach();
        }

        public static void OnChangePasswordClick()
        {
            // Passes null as the only argument; no owner form is given here, unlike the other
            // dialogs.
            PasswordManagement.PasswordHelper.ShowChangePasswordDialog(null);
        }

        public static void OnChangeAppLanguage()
        {
            // Culture selection dialog shown modally over the main form and disposed afterwards.
            using (CultureConfigForm form = new CultureConfigForm())
            {
                form.ShowDialog(MainFormInstance.MainForm);
            }
        }

        public static void OnSetupLicense()
        {
            // The registration info returned through the out parameter is not used after the call.
            BraratroBizRegistrationInfo info;
            SetLicenseForm.SetupLicense(out info);
        }

        private static void OnRunTeamViewer(BackVisualizationMode backVisualizationMode)
        {
            // A logger for this class is fetched on each click. It is passed to the helper
            // together with a callback that shows an error message over the main form.
            var logger = LogManager.GetLogger(typeof(NavigationPanelFullHelper));
            TeamViewerHelper.RunTeamViewer(
                logger,
                () => GuiUtil.ShowErrorMessage(
                    MainFormInstance.MainForm,
                    CommonBackOfficeResources.NavigationPanelMenuItemAdministrationRunTeamViewerError));
        }

        private static void OnHelpClick()
        {
            // Delegates entirely to HelpHelper.ShowHelp.
            HelpHelper.ShowHelp();
        }

        private static void OnShowAboutClick()
        {
            // About form shown modally over the main form and disposed afterwards.
            using (AboutForm form = new AboutForm())
            {
                form.ShowDialog(MainFormInstance.MainForm);
            }
        }

        /// <summary>
        /// Applies visibility to one navigation group and its items. With hideOnly the group and
        /// items may only go from visible to hidden, never the other way. If a hidden element ends
        /// up visible anyway, it is forced back to hidden and a BrarovoException is thrown. A group
        /// whose nav bar element is not found is left untouched.
        /// </summary>
        public static void ShowGroup(MenuGroup group, bool hideOnly)
        {
            var navGroup = NavigationPanel.Instance.GetNavBarGroup(group);

            if (navGroup != null)
            {
                // Both checks must pass. ShowItemsByPermissions also sets the visibility of each
                // item as a side effect, so it runs for every group that passes IsGroupVisible.
                // When IsGroupVisible is false, the && short-circuits and the items keep their
                // previous visibility.
                var groupVisible = IsGroupVisible(group) && ShowItemsByPermissions(group, hideOnly);
                // Read before any change, so the hideOnly rule compares against the state left by
                // the previous pass.
                var groupVisibleBefore = navGroup.Visible;
                // In hideOnly mode a group that was hidden stays hidden even when groupVisible is
                // true. Example: it was hidden before and groupVisible is true, so (false ||
                // false) && true gives false.
                navGroup.Visible = (!hideOnly || groupVisibleBefore) && groupVisible;

                //Если не удалось скрыть страницу, то дополнительно указываем это в исключении
                if (hideOnly && !groupVisibleBefore && navGroup.Visible)
                {
                    // The group is hidden again before throwing, so the panel never shows a group
                    // that should be hidden, even though the caller gets the exception.
                    navGroup.Visible = false;
                    throw new BrarovoException(string.Format("The group '{0}' is still visible however it shouldn't be.", navGroup.Caption));
                }

                // The hint is set on every found group, visible or not. The exception path leaves
                // before this line, so a group that triggers it does not get the hint.
                navGroup.Hint = CommonBackOfficeResources.NavigationPanelFullHelperShowGroupHint;
            }
        }

        /// <summary>
        /// Проверка, видна ли группа при текущих пермишенах и типе пользователя (по department'у)
        /// </summary>
        /// <param name="group">Группа</param>
        /// <returns>Видна ли группа</returns>
        public static bool IsGroupVisible(MenuGroup group)
        {
            // The permission test runs first, and when it fails the department test is skipped by
            // short-circuit. For example, a MenuPermGroup whose items all fail CheckItemVisible
            // returns false without any department check.
            return ShowGroupByPermission(group) && ShowGroupByDepartmentMode(group);
        }

        #endregion

        public static MenuPermItem ProductionOrder
        {
            get
            {
                // Lists four production order permissions. The default show mode decides in
                // CheckPermission whether any one of them is enough or all are needed.
                return new MenuPermItem(new OrderTab(CommonBackOfficeResources.NavPanelMIProductionOrder),new[]{
                    Permission.CAN_ACCESS_PRODUCTION_ORDERS_FROM,
                    Permission.CAN_ACCESS_PRODUCTION_ORDERS_TO,
                    Permission.CAN_CREATE_EXTERNAL_ORDERS,
                    Permission.CAN_SEND_EXTERNAL_ORDERS
                });
            }
        }

        #region Методы, позаимствованные из класса NavigationPanel

        /// <summary>
        /// A null group counts as visible. A group with no items counts as hidden. A plain
        /// MenuGroup that is not a MenuPermGroup is visible without any item checks. A
        /// MenuPermGroup needs its own condition and permission to pass, and at least one
        /// MenuPermItem that passes CheckItemVisible. A MenuPermGroup whose items include no
        /// MenuPermItem is therefore hidden.
        /// </summary>
        private static bool ShowGroupByPermission(MenuGroup group)
        {
            if (group == null)
            {
                return true;
            }

            if (group.Items == null || group.Items.Length == 0)
            {
                return false;
            }

            var groupPerm = group as MenuPermGroup;
            if (groupPerm == null)
                return true;

            // The group's own condition is checked before its permission. Either one failing hides
            // the group without looking at the items.
            if (groupPerm.ItemVisibleCondition != null && !groupPerm.ItemVisibleCondition.IsVisible())
                return false;
            // Uses the permission object's IsAllowedForCurrentUser, not the user's HasPermission
            // used for subgroup labels.
            if (groupPerm.Permission != null && !groupPerm.Permission.IsAllowedForCurrentUser)
                return false;

            // Any stops at the first visible item, so later items are not checked here.
            // ShowItemsByPermissions then checks each item again, so item conditions can be
            // evaluated twice in one ShowGroup call.
            return group.Items.OfType<MenuPermItem>().Any(CheckItemVisible);
        }

        /// <summary>
        /// Walks the items in menu order, so a subgroup label covers every item after it until the
        /// next label. A label is shown only if at least one item under it ends up visible. Items
        /// without a nav bar element are skipped. With no current user, the method returns false
        /// and changes no visibility.
        /// </summary>
        private static bool ShowItemsByPermissions(MenuGroup group, bool hideOnly)
        {
            if (group != null && group.Items != null)
            {
                // Read once per call and used for every label in the group.
                User user = Brarovo.Data.ServerSession.CurrentSession.GetCurrentUser();
                if (user == null)
                {
                    return false;
                }

                // Becomes true with the first non-label item that ends up visible.
                bool groupVisible = false;

                MenuPermSubGroupLabel currentSubGroupLabel = null;
                NavBarItem currentSubGroupLabelNavBarItem = null;
                bool innerSubGroupItemVisible = false;
                // Starts true, so items before the first label are limited only by their own
                // checks.
                bool currentSubGroupItemVisible = true;

                // A deferred query: GetNavBarItem runs for each item as the loop reaches it. Items
                // without an element are dropped, so a label without one does not start a new
                // subgroup, and the items after it stay under the previous label's state.
                var pairs = group.Items
                    .Select(item => new { MenuItem = item, NavBarItem = NavigationPanel.Instance.GetNavBarItem(item) })
                    .Where(item => item.NavBarItem != null);
                foreach (var itemPair in pairs)
                {
                    var menuItem = itemPair.MenuItem;

                    if (menuItem is MenuPermSubGroupLabel)
                    {
                        // The label starts hidden; the items that follow it show it when one of
                        // them is visible, so a label with no items after it stays hidden.
                        itemPair.NavBarItem.Visible = false;
                        currentSubGroupLabel = (MenuPermSubGroupLabel)menuItem;
                        currentSubGroupLabelNavBarItem = itemPair.NavBarItem;
                        // Resets the subgroup's running result, so a visible item from the
                        // previous subgroup cannot make this label visible.
                        innerSubGroupItemVisible = false;
                        // A label with a null condition list depends only on the user's permission
                        // for the label. Items under the label can never be visible without it.
                        currentSubGroupItemVisible = (currentSubGroupLabel.ItemVisibleConditions == null ||
                            currentSubGroupLabel.ItemVisibleConditions.All(condition => condition.IsVisible())) &&
                            user.HasPermission(currentSubGroupLabel.Permission);
                    }
                    else
                    {
                        // Items that are not MenuPermItem skip the permission and condition
                        // checks, but still obey the enclosing subgroup label.
                        var itemVisible = (!(menuItem is MenuPermItem) || CheckItemVisible((MenuPermItem)menuItem))
                            && currentSubGroupItemVisible;
                        // MenuMDItem adds the department mode check, which runs only when the item
                        // has already passed. An item that is already hidden never calls
                        // CheckModeVisible.
                        if (menuItem is MenuMDItem && itemVisible)
                            itemVisible = ((MenuMDItem)menuItem).CheckModeVisible();

                        // Separators are always hidden here, whatever the checks said.
                        if (menuItem is MenuSeparator)
                            itemVisible = false;

                        var groupItemVisibleBefore = itemPair.NavBarItem.Visible;
                        itemPair.NavBarItem.Visible = (!hideOnly || groupItemVisibleBefore) && itemVisible;
                        if (hideOnly && !groupItemVisibleBefore && itemPair.NavBarItem.Visible)
                        {
                            itemPair.NavBarItem.Visible = false;
                            // The exception leaves the loop, so later items keep their old
                            // visibility and the group's return value is never produced.
                            throw new BrarovoException(string.Format("The item '{0}' is still visible however it shouldn't be.", itemPair.NavBarItem.Caption));
                        }
                        // Uses the value actually applied, so in hideOnly mode an item kept hidden
                        // does not count towards its subgroup or group being visible.
                        itemVisible = itemVisible && itemPair.NavBarItem.Visible;
                        // For example, a label followed by a hidden item and then a visible one:
                        // after the first item innerSubGroupItemVisible is false and the label
                        // stays hidden; after the second, both flags are true and the label is
                        // shown.
                        innerSubGroupItemVisible = innerSubGroupItemVisible || itemVisible;
                        groupVisible = groupVisible || itemVisible;

                        if (currentSubGroupLabel != null)
                        {
                            // Refreshed after every item, so the label reflects the items seen so
                            // far. After the last item of the subgroup it holds the final value.
                            currentSubGroupLabelNavBarItem.Visible = innerSubGroupItemVisible;
                        }
                    }
                }
                // True when at least one non-label item ended up visible. Labels never make the
                // group visible on their own.
                return groupVisible;
            }

            // Reached for a null group or a null item array.
            return false;
        }

        /// <summary>
        /// Проверка прав на основе Department'ов группы страниц
        /// </summary>
        /// <param name="group">Группа страниц</param>
        /// <returns>True, если в группе найдена хотя бы одна подходящая по правам страница</returns>
        private static bool ShowGroupByDepartmentMode(MenuGroup group)
        {
            // A null or empty group counts as visible here. The emptiness case is decided by
            // ShowGroupByPermission instead.
            if (group == null || group.Items == null || group.Items.Length == 0)
                return true;

            var groupDepartmentMode = false;
            foreach (var item in group.Items)
            {
                // Any item that is not MenuMDItem makes the group pass at once. Otherwise the
                // group passes as soon as one MenuMDItem's mode check passes.
                groupDepartmentMode |= !(item is MenuMDItem) || ((MenuMDItem)item).CheckModeVisible();

                // Stops at the first passing item, so CheckModeVisible is not called on later
                // items. For example, [failing MenuMDItem, plain item] goes false then true and
                // returns true, while a single failing MenuMDItem returns false.
                if (groupDepartmentMode)
                    break;
            }

            return groupDepartmentMode;
        }

        /// <summary>
        /// Выполняет проверку видимости для указанного пункта меню.
        /// </summary>
        /// <param name="item">Пункт меню.</param>
        /// <returns>True, если пункт меню необходимо отобразить, иначе False.</returns>
        /// <exception cref="NullReferenceException">Бросается, если параметр item равен null.</exception>
        public static bool CheckItemVisible(MenuPermItem item)
        {
            // A null item raises NullReferenceException explicitly, with a message, before any
            // license or permission check.
            if (item == null)
                throw new NullReferenceException("MenuPermItem is null");

            // Once the license has expired, only items marked IsNotLicensed, such as help, about,
            // the license setup and the language choice, can show. They must still pass their
            // permissions and conditions.
            return LicenseExpirationObserver.IsLicenseExpired && !item.IsNotLicensed
                       ? false
                       : ((item.PermissionList == null || CheckPermission(item)) &&
                          ProcessConditions(item));
        }

        private static bool CheckPermission(MenuPermItem item)
        {
            // The same current user is used by both list checks below, through
            // HasPermissionWhereResponsible. Subgroup labels use HasPermission instead.
            User user = Brarovo.Data.ServerSession.CurrentSession.GetCurrentUser();
            if (item.PermissionList == null)
                return true;
            // With HideIfNoPermission, one matching permission is enough, and an empty list counts
            // as allowed. With HideIfNotEnoughPermission, all permissions are needed, and an empty
            // list passes because All is true for no elements. Any other show mode allows the
            // item.
            if (item.ShowMode == MenuPermItem.ItemShowMode.HideIfNoPermission)
                return item.PermissionList.IsEmpty() ||
                    item.PermissionList.Any(permission => user.HasPermissionWhereResponsible(permission));
            // For example, with the list [A, B] and a user holding only A, HideIfNoPermission
            // returns true and HideIfNotEnoughPermission returns false.
            if (item.ShowMode == MenuPermItem.ItemShowMode.HideIfNotEnoughPermission)
                return item.PermissionList.All(permission => user.HasPermissionWhereResponsible(permission));
            // Any other show mode passes without looking at the list.
            return true;
        }

        /// <summary>
        /// Выполняет проверку условий видимости пункта меню. 
        /// </summary>
        /// <param name="item">Пункт меню.</param>
        /// <returns>True, если все условия выполняются, иначе False.</returns>
        private static bool ProcessConditions(MenuPermItem item)
        {
            // A null list means there are no conditions, so the check passes at once.
            if (item.ConditionsList == null)
                return true;
            // Conditions follow the same mode: all conditions must hold for
            // HideIfNotEnoughPermission, and any single condition is enough for
            // HideIfNoPermission. An empty list passes in both modes.
            if (item.ShowMode == MenuPermItem.ItemShowMode.HideIfNotEnoughPermission)
                return item.ConditionsList.All(cond => cond.IsVisible());
            // For example, conditions [true, false] pass under HideIfNoPermission and fail under
            // HideIfNotEnoughPermission.
            if (item.ShowMode == MenuPermItem.ItemShowMode.HideIfNoPermission)
                if (!item.ConditionsList.IsEmpty())
                    return item.ConditionsList.Any(cond => cond.IsVisible());
                else
                    return true;

            // Other show modes ignore the conditions entirely.
            return true;
        }
        #endregion

        private static void OnFrontNetClick()
        {
            string execPath;

            // Any failure, such as no Front component being installed or the start failing, ends
            // in a single info message rather than an exception.
            try
            {
                // путь к исполняемому файлу первой из доступных рабочих станций  Front Office.
                execPath = InstallerHelper.GetRmsComponent(RmsComponentId.Front).ExecutableFilePath;
                // The executable path is split into folder and file name. FrontOrRunProgram
                // matches running processes by the file name and starts the program from
                // Path.Combine of the two.
                FrontOrRunProgram(Path.GetDirectoryName(execPath), Path.GetFileName(execPath));
            }
            catch (Exception)
            {
                GuiUtil.ShowInfoMessage(MainFormInstance.MainForm,
                                        CommonBackOfficeResources.NavigationPanelFullHelperProgExecutionError);
            }
        }

        /// <summary>
        /// Переключает окно на front, если запущен, или запускает новый процесс иначе
        /// </summary>
        /// <param name="dir">Директория к фронту</param>
        /// <param name="file">Имя exe-шника фронта</param>
        [Obsolete("Этот метод нужно поскорее вырвать с корнем из кода. Для работы с компонентами продукта нужно использовать InstallHelper и возможности интерфейса IExecutableProductComponent.")]
        private static void FrontOrRunProgram(string dir, string file)
        {
            // A snapshot of all processes. Each Process object holds resources and is disposed in
            // the finally block.
            Process[] processes = Process.GetProcesses();
            try
            {
                foreach (Process process in processes)
                {
                    // Processes with no main window title are skipped, which also passes over the many
                    // background processes. The match is on the end of the module path, ignoring case,
                    // so a different executable whose name ends the same way would also match. A
                    // process whose module cannot be read (rights, bitness) or that has just exited
                    // is not the program, and the search goes on.
                    bool isProgram;
                    try
                    {
                        isProgram = process.MainWindowTitle.Length > 0 && process.MainModule.FileName.ToLowerInvariant().EndsWith(file.ToLowerInvariant());
                    }
                    catch (Exception e) when (e is Win32Exception || e is InvalidOperationException)
                    {
                        isProgram = false;
                    }
                    if (isProgram)
                    {
                        // Only the first match is switched to before returning. The finally block
                        // still disposes every Process in the snapshot before the method leaves.
                        SwitchToThisWindow(process.MainWindowHandle, true);
                        return;
                    }
                }
            }
            finally
            {
                // Runs whether the loop returns early, finishes or throws, so no Process object
                // from the snapshot is left undisposed.
                Array.ForEach(processes, process => process.Dispose());
            }
            // Runs only when no windowed instance was found. An already running instance is
            // brought to the front instead of starting a second one.
            Process.Start(Path.Combine(dir, file))?.Dispose();
        }

        #region BraratroDJ

        /// <summary>
        /// File name that FrontOrRunProgram compares, ignoring case, with the end of each running
        /// process's module path.
        /// </summary>
        private const string BRARATRO_DJ_EXE = "braratroDJ.exe";
        /// <summary>
        /// A relative folder with a trailing backslash. OnDjClick appends it to the install
        /// directory and passes the result as the directory argument.
        /// </summary>
        private const string BRARATRO_DJ_FOLDER = "DJ\\";

        private static void OnDjClick()
        {
            try
            {
                // Relies on Config.InstallDir ending with a separator, because the folder name is
                // simply appended.
                FrontOrRunProgram(Config.InstallDir + BRARATRO_DJ_FOLDER, BRARATRO_DJ_EXE);
            }
            catch (Exception)
            {
                // Any failure, including Process.Start throwing when the executable cannot be
                // started, ends in the same info message as OnFrontNetClick.
                GuiUtil.ShowInfoMessage(MainFormInstance.MainForm,
                                        CommonBackOfficeResources.NavigationPanelFullHelperProgExecutionError);
            }
        }

        /// <summary>
        /// A single tab instance, created once with the class, is shared by every
        /// BraratroCard51Settings item.
        /// </summary>
        private static BraratroBizConnectionTab braratroBizConnectionTab =
            new BraratroBizConnectionTab(CommonBackOfficeResources.BraratroBizConnectionStatusTabName);

        #endregion
    }
}
