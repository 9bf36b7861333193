/*
 * Tab pages made only through the two factory methods, which differ in the resource caption and in
 * the kind string passed on with number 0.
 */
using Brarovo.UI.Common;
using Brarovo.UI.Properties;

namespace Brarovo.UI.BrdCustomers
{
    public class BrdCustomersTabPage : BrarovoTabPage
    {
        private BrdCustomersTabPage(string caption, string kind) : base(caption, 0, kind)
        {
        }

        public static BrdCustomersTabPage CreateBrdGuestsUsersTabPage()
        {
            return new BrdCustomersTabPage(CommonBackOfficeResources.BrdCustomersTabPageGuestsCaption, "Guests");
        }

        public static BrdCustomersTabPage CreateDeliveryUsersTabPage()
        {
            return new BrdCustomersTabPage(CommonBackOfficeResources.BrdCustomersTabPageDeliveryUsersCaption, "DeliveryUsers");
        }
    }
}
