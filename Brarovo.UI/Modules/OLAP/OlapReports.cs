/*
 * Fixed set of four named report kinds, each paired with a permission; ToString returns the name,
 * which OLAPReportTab puts at the front of its tab text.
 */
using Brarovo.Data;

namespace Brarovo.UI.Common.OLAP
{
    public class OlapReports
    {
        public static readonly OlapReports STOCK = new OlapReports("STOCK", Permission.CAN_VIEW_STORE_REST);
        public static readonly OlapReports TRANSACTIONS = new OlapReports("TRANSACTIONS", Permission.CAN_VIEW_OLAP_TRANSACTIONS_REPORT);
        public static readonly OlapReports SALES = new OlapReports("SALES", Permission.CAN_ACCESS_SALES_REPORTS);
        public static readonly OlapReports DELIVERIES = new OlapReports("DELIVERIES", Permission.CAN_EDIT_DELIVERY);

        /// <summary>
        /// Private, so these four static instances are the only ones, and callers compare against
        /// them.
        /// </summary>
        private OlapReports(string name, Permission permission)
        {
            Name = name;
            Permission = permission;
        }

        public string Name { get; private set; }

        public Permission Permission { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
