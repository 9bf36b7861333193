/*
 * A grid control whose context menu is rebuilt each time it opens. The standard items from
 * MenuItemsFactory come first, followed by ContextMenuItems. Clicking a standard item calls
 * OnContextAction, which raises ContextAction with the chosen ActionType. Handlers of that event
 * do the actual adding, editing or deleting.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// The program's grid: a grid control with a context menu of standard actions and extra items.
    /// </summary>
    public class BrarovoGrid : GridControl
    {
        public BrarovoGrid()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += ContextMenuStripOpening;
        }

        public event ContextActionDelegate ContextAction;

        public DefaultMenuItemsFactory MenuItemsFactory { get; set; }

        /// <summary>
        /// Items shown in the context menu after the standard ones.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ToolStripItem> ContextMenuItems { get; } = new List<ToolStripItem>();

        public bool ShowContextMenu { get; set; }

        public bool ShowAddMenuItem { get; set; }

        public bool ShowEditMenuItem { get; set; }

        public bool ShowDeleteMenuItem { get; set; }

        public bool ShowClipboardMenu { get; set; }

        public bool ColumnsRemovingAvailable { get; set; }

        public bool RestoreLayout { get; set; }

        public bool UseMultyColumnSortHelper { get; set; }

        internal void OnContextAction(ActionType action)
        {
            ContextAction?.Invoke(this, new ContextMenuActionArgs(action));
        }

        private void ContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            // Clearing keeps the items of the last opening from being listed twice.
            ContextMenuStrip.Items.Clear();
            // With no MenuItemsFactory, only ContextMenuItems appear. The factory reads the grid's
            // Show flags at this point, so changing a flag takes effect at the next opening.
            var items = (MenuItemsFactory?.CreateItems(this) ?? Enumerable.Empty<ToolStripItem>()).Concat(ContextMenuItems).ToArray();
            ContextMenuStrip.Items.AddRange(items);
            // The menu opens only when ShowContextMenu is set and there is at least one item.
            // ShowContextMenu starts false, so a grid shows no menu until it is turned on.
            e.Cancel = !ShowContextMenu || items.Length == 0;
        }
    }
}
