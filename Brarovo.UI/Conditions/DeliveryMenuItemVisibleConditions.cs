/*
 * Builds menu visibility conditions from the company's enabled delivery settings. The logistics
 * and terminal-workload items also need delivery itself to be enabled.
 */
using System;
using System.Linq;
using Brarovo.Common;
using Brarovo.UI.Common;

namespace Brarovo.Configuration.DeliverySettings
{
    /// <summary>
    /// The conditions of the delivery items: the company's delivery settings.
    /// </summary>
    public static class DeliveryMenuItemVisibleConditions
    {
        public static IMenuItemVisibleCondition DeliveryItemsVisibleCondition
        {
            // Each get builds a new condition, and the settings are read on every check, not when
            // the condition is built.
            get { return Create(() => CompanySetup.IsEnabled("Delivery")); }
        }

        public static IMenuItemVisibleCondition LogisticsItemsVisibleCondition
        {
            get { return Create(() => CompanySetup.IsEnabled("Delivery") && CompanySetup.IsEnabled("DeliveryLogistics")); }
        }

        public static IMenuItemVisibleCondition TerminalWorkloadVisibleCondition
        {
            get { return Create(() => CompanySetup.IsEnabled("Delivery") && CompanySetup.IsEnabled("DeliveryTerminalWorkload")); }
        }

        private static IMenuItemVisibleCondition Create(Func<bool> condition)
        {
            // One function in gives exactly one condition out, so Single does not throw here.
            return MenuItemVisibleConditionFactory.CreateConditions(condition).Single();
        }
    }
}
