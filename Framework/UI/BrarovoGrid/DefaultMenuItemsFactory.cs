/*
 * Yields Add, Edit and Delete menu items in that order, each only when the grid's matching Show
 * flag is set. Clicking an item calls the grid's OnContextAction with that item's ActionType.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brarovo.UI.Common.Properties;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// Makes the standard items of a grid's context menu that the grid's flags allow.
    /// </summary>
    public class DefaultMenuItemsFactory
    {
        /// <summary>
        /// The items are yielded lazily, so the flags are read when the grid enumerates them at
        /// each opening. A subclass may override this to yield other items.
        /// </summary>
        public virtual IEnumerable<ToolStripItem> CreateItems(BrarovoGrid grid)
        {
            if (grid.ShowAddMenuItem)
            {
                yield return CreateItem(grid, Resources.AddActionCaption, ActionType.Add);
            }
            if (grid.ShowEditMenuItem)
            {
                yield return CreateItem(grid, Resources.EditActionCaption, ActionType.Edit);
            }
            if (grid.ShowDeleteMenuItem)
            {
                yield return CreateItem(grid, Resources.DeleteActionCaption, ActionType.Delete);
            }
        }

        private static ToolStripItem CreateItem(BrarovoGrid grid, string caption, ActionType action)
        {
            // The click handler keeps the grid and the action, so the item raises the event on the
            // grid that asked for it.
            return new ToolStripMenuItem(caption, null, (sender, args) => grid.OnContextAction(action));
        }
    }
}
