/*
 * Defines a closed set of named permissions as public static instances and turns a name from data
 * back into one of them through reflection. It also asks the current server session whether its
 * user holds a given permission. The constructor is private, so the instances listed here are the
 * only ones that exist. Code can therefore compare permissions by reference, and GetByName always
 * returns one of these same objects. Each instance's Name is the same text as its field's name,
 * which is what lets a stored name be looked up again.
 */
using System.Linq;
using System.Reflection;

namespace Brarovo.Data
{
    /// <summary>
    /// A right that a user may hold, by name.
    /// </summary>
    public sealed class Permission
    {
        /// <summary>
        /// Static fields are set in the order written, when the type is first used. Each string
        /// must equal its own field's name, because GetByName matches the field name while Name and
        /// ToString give the string; a mismatch would let a printed name fail to look up again. The
        /// fields are listed alphabetically, but GetByName does not depend on that order.
        /// </summary>
        public static readonly Permission CAN_ACCESS_ADMINISTRATION = new Permission("CAN_ACCESS_ADMINISTRATION");
        public static readonly Permission CAN_ACCESS_ATTENDANCES = new Permission("CAN_ACCESS_ATTENDANCES");
        public static readonly Permission CAN_ACCESS_BONUSES_AND_PENALTIES = new Permission("CAN_ACCESS_BONUSES_AND_PENALTIES");
        public static readonly Permission CAN_ACCESS_CONSOLIDATED_ORDERS = new Permission("CAN_ACCESS_CONSOLIDATED_ORDERS");
        public static readonly Permission CAN_ACCESS_COUNTERAGENTS = new Permission("CAN_ACCESS_COUNTERAGENTS");
        public static readonly Permission CAN_ACCESS_DISASSEMBLES_VIEW = new Permission("CAN_ACCESS_DISASSEMBLES_VIEW");
        public static readonly Permission CAN_ACCESS_EXCHANGE = new Permission("CAN_ACCESS_EXCHANGE");
        public static readonly Permission CAN_ACCESS_FINANCES = new Permission("CAN_ACCESS_FINANCES");
        public static readonly Permission CAN_ACCESS_GUEST = new Permission("CAN_ACCESS_GUEST");
        public static readonly Permission CAN_ACCESS_INCOMING_RETURNED_INV_VIEW = new Permission("CAN_ACCESS_INCOMING_RETURNED_INV_VIEW");
        public static readonly Permission CAN_ACCESS_INTERNAL_INVOICES_VIEW = new Permission("CAN_ACCESS_INTERNAL_INVOICES_VIEW");
        public static readonly Permission CAN_ACCESS_INVENTORY = new Permission("CAN_ACCESS_INVENTORY");
        public static readonly Permission CAN_ACCESS_INVOICE_PAYMENT = new Permission("CAN_ACCESS_INVOICE_PAYMENT");
        public static readonly Permission CAN_ACCESS_INVOICE_VIEW = new Permission("CAN_ACCESS_INVOICE_VIEW");
        public static readonly Permission CAN_ACCESS_MEDICAL_ANALYSIS = new Permission("CAN_ACCESS_MEDICAL_ANALYSIS");
        public static readonly Permission CAN_ACCESS_MENU_ORDERS = new Permission("CAN_ACCESS_MENU_ORDERS");
        public static readonly Permission CAN_ACCESS_PERSONNEL = new Permission("CAN_ACCESS_PERSONNEL");
        public static readonly Permission CAN_ACCESS_PRODUCTION = new Permission("CAN_ACCESS_PRODUCTION");
        public static readonly Permission CAN_ACCESS_PRODUCTION_BLANKS = new Permission("CAN_ACCESS_PRODUCTION_BLANKS");
        public static readonly Permission CAN_ACCESS_PRODUCTION_ORDERS_FROM = new Permission("CAN_ACCESS_PRODUCTION_ORDERS_FROM");
        public static readonly Permission CAN_ACCESS_PRODUCTION_ORDERS_TO = new Permission("CAN_ACCESS_PRODUCTION_ORDERS_TO");
        public static readonly Permission CAN_ACCESS_PRODUCTION_VIEW = new Permission("CAN_ACCESS_PRODUCTION_VIEW");
        public static readonly Permission CAN_ACCESS_REPORTS = new Permission("CAN_ACCESS_REPORTS");
        public static readonly Permission CAN_ACCESS_RETURNEDINVOICE_VIEW = new Permission("CAN_ACCESS_RETURNEDINVOICE_VIEW");
        public static readonly Permission CAN_ACCESS_SALES = new Permission("CAN_ACCESS_SALES");
        public static readonly Permission CAN_ACCESS_SALES_REPORTS = new Permission("CAN_ACCESS_SALES_REPORTS");
        public static readonly Permission CAN_ACCESS_SALES_VIEW = new Permission("CAN_ACCESS_SALES_VIEW");
        public static readonly Permission CAN_ACCESS_SCHEDULES = new Permission("CAN_ACCESS_SCHEDULES");
        public static readonly Permission CAN_ACCESS_SUPPLIER = new Permission("CAN_ACCESS_SUPPLIER");
        public static readonly Permission CAN_ACCESS_SYNCHRO_MONITOR = new Permission("CAN_ACCESS_SYNCHRO_MONITOR");
        public static readonly Permission CAN_ACCESS_TO_CASH_OPERATIONS = new Permission("CAN_ACCESS_TO_CASH_OPERATIONS");
        public static readonly Permission CAN_ACCESS_TO_PAYMENT_TYPES = new Permission("CAN_ACCESS_TO_PAYMENT_TYPES");
        public static readonly Permission CAN_ACCESS_TO_PAY_IN_OUT = new Permission("CAN_ACCESS_TO_PAY_IN_OUT");
        public static readonly Permission CAN_ACCESS_TRANSFORMATION_VIEW = new Permission("CAN_ACCESS_TRANSFORMATION_VIEW");
        public static readonly Permission CAN_ACCESS_WRITEOFF_VIEW = new Permission("CAN_ACCESS_WRITEOFF_VIEW");
        public static readonly Permission CAN_APPROVE_DELIVERY = new Permission("CAN_APPROVE_DELIVERY");
        public static readonly Permission CAN_CLOSE_APPLICATION = new Permission("CAN_CLOSE_APPLICATION");
        public static readonly Permission CAN_CREATE_EXTERNAL_ORDERS = new Permission("CAN_CREATE_EXTERNAL_ORDERS");
        public static readonly Permission CAN_EDIT_ANNOUNCEMENTS = new Permission("CAN_EDIT_ANNOUNCEMENTS");
        public static readonly Permission CAN_EDIT_CASH_FLOW_ARTICLES = new Permission("CAN_EDIT_CASH_FLOW_ARTICLES");
        public static readonly Permission CAN_EDIT_CONFIGURATION = new Permission("CAN_EDIT_CONFIGURATION");
        public static readonly Permission CAN_EDIT_DELIVERY = new Permission("CAN_EDIT_DELIVERY");
        public static readonly Permission CAN_EDIT_EGAIS_DOCUMENTS = new Permission("CAN_EDIT_EGAIS_DOCUMENTS");
        public static readonly Permission CAN_EDIT_FRANCHISE_MENU = new Permission("CAN_EDIT_FRANCHISE_MENU");
        public static readonly Permission CAN_EDIT_NOMENCLATURE = new Permission("CAN_EDIT_NOMENCLATURE");
        public static readonly Permission CAN_EXPORT_BANK_TRANSACTIONS = new Permission("CAN_EXPORT_BANK_TRANSACTIONS");
        public static readonly Permission CAN_IMPORT_BANK_TRANSACTIONS = new Permission("CAN_IMPORT_BANK_TRANSACTIONS");
        public static readonly Permission CAN_IMPORT_MENU = new Permission("CAN_IMPORT_MENU");
        public static readonly Permission CAN_IMPORT_SALES = new Permission("CAN_IMPORT_SALES");
        public static readonly Permission CAN_LAUNCH_BRARATRO_DJ = new Permission("CAN_LAUNCH_BRARATRO_DJ");
        public static readonly Permission CAN_LAUNCH_FRONT_OFFICE = new Permission("CAN_LAUNCH_FRONT_OFFICE");
        public static readonly Permission CAN_PAY_TO_EMPLOYEES = new Permission("CAN_PAY_TO_EMPLOYEES");
        public static readonly Permission CAN_READ_EMPLOYEES_PAYMENT = new Permission("CAN_READ_EMPLOYEES_PAYMENT");
        public static readonly Permission CAN_READ_MENU_ORDERS = new Permission("CAN_READ_MENU_ORDERS");
        public static readonly Permission CAN_SEND_EXTERNAL_ORDERS = new Permission("CAN_SEND_EXTERNAL_ORDERS");
        public static readonly Permission CAN_USE_DISCOUNT_SYSTEM = new Permission("CAN_USE_DISCOUNT_SYSTEM");
        public static readonly Permission CAN_VIEW_ATTENDANCE_TYPES = new Permission("CAN_VIEW_ATTENDANCE_TYPES");
        public static readonly Permission CAN_VIEW_BALANCE_SHEET_REPORT = new Permission("CAN_VIEW_BALANCE_SHEET_REPORT");
        public static readonly Permission CAN_VIEW_BONUS_TYPES = new Permission("CAN_VIEW_BONUS_TYPES");
        public static readonly Permission CAN_VIEW_BUDGET = new Permission("CAN_VIEW_BUDGET");
        public static readonly Permission CAN_VIEW_CASH_BOOK = new Permission("CAN_VIEW_CASH_BOOK");
        public static readonly Permission CAN_VIEW_CASH_FLOW_REPORT = new Permission("CAN_VIEW_CASH_FLOW_REPORT");
        public static readonly Permission CAN_VIEW_CHART_OF_ACCOUNTS = new Permission("CAN_VIEW_CHART_OF_ACCOUNTS");
        public static readonly Permission CAN_VIEW_CLOSE_PERIOD_SETTINGS = new Permission("CAN_VIEW_CLOSE_PERIOD_SETTINGS");
        public static readonly Permission CAN_VIEW_DELETIONS_REASONS = new Permission("CAN_VIEW_DELETIONS_REASONS");
        public static readonly Permission CAN_VIEW_EMPLOYEES = new Permission("CAN_VIEW_EMPLOYEES");
        public static readonly Permission CAN_VIEW_EMPLOYEES_JOURNAL = new Permission("CAN_VIEW_EMPLOYEES_JOURNAL");
        public static readonly Permission CAN_VIEW_EMPLOYEES_PAYROLL = new Permission("CAN_VIEW_EMPLOYEES_PAYROLL");
        public static readonly Permission CAN_VIEW_INVENTORY = new Permission("CAN_VIEW_INVENTORY");
        public static readonly Permission CAN_VIEW_NOMENCLATURE = new Permission("CAN_VIEW_NOMENCLATURE");
        public static readonly Permission CAN_VIEW_OLAP_TRANSACTIONS_REPORT = new Permission("CAN_VIEW_OLAP_TRANSACTIONS_REPORT");
        public static readonly Permission CAN_VIEW_PANDL_REPORT = new Permission("CAN_VIEW_PANDL_REPORT");
        /// <summary>
        /// GetByName matches this exact spelling, case-sensitively; a name written any other way
        /// gives null.
        /// </summary>
        public static readonly Permission CAN_VIEW_PENALTIE_TYPES = new Permission("CAN_VIEW_PENALTIE_TYPES");
        public static readonly Permission CAN_VIEW_PERMISSIONS = new Permission("CAN_VIEW_PERMISSIONS");
        public static readonly Permission CAN_VIEW_PURCHASES_REPORTS = new Permission("CAN_VIEW_PURCHASES_REPORTS");
        public static readonly Permission CAN_VIEW_QUICK_MENU = new Permission("CAN_VIEW_QUICK_MENU");
        public static readonly Permission CAN_VIEW_ROLES = new Permission("CAN_VIEW_ROLES");
        public static readonly Permission CAN_VIEW_SCHEDULED_INCOMINGS = new Permission("CAN_VIEW_SCHEDULED_INCOMINGS");
        public static readonly Permission CAN_VIEW_SCHEDULED_PAYMENTS = new Permission("CAN_VIEW_SCHEDULED_PAYMENTS");
        public static readonly Permission CAN_VIEW_SCHEDULED_PAYMENTS_CHART = new Permission("CAN_VIEW_SCHEDULED_PAYMENTS_CHART");
        public static readonly Permission CAN_VIEW_SCHEDULED_PAYMENTS_REQUEST = new Permission("CAN_VIEW_SCHEDULED_PAYMENTS_REQUEST");
        public static readonly Permission CAN_VIEW_SERVICES = new Permission("CAN_VIEW_SERVICES");
        public static readonly Permission CAN_VIEW_SESSION_TYPES = new Permission("CAN_VIEW_SESSION_TYPES");
        public static readonly Permission CAN_VIEW_STORE_REST = new Permission("CAN_VIEW_STORE_REST");
        public static readonly Permission CAN_VIEW_TRANSACTIONS_JOURNAL = new Permission("CAN_VIEW_TRANSACTIONS_JOURNAL");
        public static readonly Permission CAN_VIEW_USER_REPORTS = new Permission("CAN_VIEW_USER_REPORTS");
        public static readonly Permission CAN_WORK_WITH_SERVICE_FEE = new Permission("CAN_WORK_WITH_SERVICE_FEE");
        /// <summary>
        /// Names need not start with CAN_; GetByName finds these two the same way as the rest.
        /// </summary>
        public static readonly Permission DB_ADMINISTRATOR = new Permission("DB_ADMINISTRATOR");
        public static readonly Permission DELIVERY_EDIT_STREET = new Permission("DELIVERY_EDIT_STREET");

        /// <summary>
        /// Private, so no other code can make a Permission. With no Equals override, two
        /// permissions are equal only when they are the same instance.
        /// </summary>
        private Permission(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Set only by the constructor; the private setter is not used anywhere else.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Evaluated anew on every read, so it follows whichever user the session has at that
        /// moment.
        /// </summary>
        public bool IsAllowedForCurrentUser
        {
            get
            {
                var user = ServerSession.CurrentSession.GetCurrentUser();
                // The null check comes first, so with no signed-in user the answer is false and
                // HasPermission is not called.
                return user != null && user.HasPermission(this);
            }
        }

        /// <summary>
        /// The permission of that name, or null when there is none.
        /// </summary>
        public static Permission GetByName(string name)
        {
            // Scans every public static field on each call and compares field names with
            // case-sensitive ordinal equality. It reads the matching field with a null target,
            // since the field is static. All public static fields here are Permissions, so the
            // cast holds; a public static field of another type with a matching name would make it
            // throw. A null or unknown name matches nothing and gives null. Field names are
            // unique, so at most one matches. For example, GetByName("CAN_VIEW_ROLES") returns the
            // very object in Permission.CAN_VIEW_ROLES.
            return typeof(Permission).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(field => field.Name == name)
                .Select(field => (Permission)field.GetValue(null))
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns Name, so a permission printed through string formatting or string.Join shows the
        /// text that GetByName turns back into the instance.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
