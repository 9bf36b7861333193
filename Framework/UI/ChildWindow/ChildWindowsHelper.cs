/*
 * Creates one ChildWindowsManager per requested type on first request and caches it, so every
 * GetManager call for that type returns the same manager; CloseAllWindows reaches only managers
 * already created.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.UI.Common.Controls.ChildWindow
{
    /// <summary>
    /// One manager of each kind of child window.
    /// </summary>
    public class ChildWindowsHelper
    {
        private readonly Dictionary<Type, ChildWindowsManager> managers = new Dictionary<Type, ChildWindowsManager>();

        public static ChildWindowsHelper Instance { get; } = new ChildWindowsHelper();

        public T GetManager<T>() where T : ChildWindowsManager, new()
        {
            ChildWindowsManager manager;
            // Keyed by the exact type, so a subclass such as ChildWindowsProductManager gets a
            // manager separate from the base type's.
            if (!managers.TryGetValue(typeof(T), out manager))
            {
                managers[typeof(T)] = manager = new T();
            }
            return (T)manager;
        }

        /// <summary>
        /// Closes the windows of every kind.
        /// </summary>
        public void CloseAllWindows()
        {
            // Kinds never requested through GetManager have no entry and are skipped.
            foreach (var manager in managers.Values)
            {
                manager.CloseAll();
            }
        }
    }
}
