/*
 * Wraps functions as menu visibility conditions, one per function in the given order. Each
 * function is called anew on every IsVisible, so the result follows the current state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.UI.Common
{
    public static class MenuItemVisibleConditionFactory
    {
        /// <summary>
        /// Conditions that ask the given functions on each check.
        /// </summary>
        public static IEnumerable<IMenuItemVisibleCondition> CreateConditions(params Func<bool>[] conditions)
        {
            // ToList builds the conditions at once, so the result can be enumerated again without
            // creating new objects.
            return conditions.Select(condition => (IMenuItemVisibleCondition)new FuncVisibleCondition(condition)).ToList();
        }

        private class FuncVisibleCondition : IMenuItemVisibleCondition
        {
            private readonly Func<bool> condition;

            public FuncVisibleCondition(Func<bool> condition)
            {
                this.condition = condition;
            }

            public bool IsVisible()
            {
                return condition();
            }
        }
    }
}
