using System;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// An item of the navigation panel: clicking it opens its tab or runs its action.
    /// </summary>
    public class MenuItem : BaseMenuItem
    {
        public MenuItem(BrarovoTabPage tab) : base(tab.Caption)
        {
            Tab = tab;
            Id = tab.Id;
        }

        public MenuItem(string caption, Action action) : base(caption)
        {
            Action = action;
        }

        public BrarovoTabPage Tab { get; private set; }

        public Action Action { get; private set; }

        public void Click()
        {
            if (Tab != null)
            {
                TabManager.INSTANCE.OpenTab(Tab);
            }
            else
            {
                Action?.Invoke();
            }
        }
    }
}
