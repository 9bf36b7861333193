/*
 * The handler type and event data for a grid's context menu action, carrying which ActionType was
 * chosen.
 */
using System;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public delegate void ContextActionDelegate(object sender, ContextMenuActionArgs arg);

    public class ContextMenuActionArgs : EventArgs
    {
        public ContextMenuActionArgs(ActionType action)
        {
            Action = action;
        }

        public ActionType Action { get; private set; }
    }
}
