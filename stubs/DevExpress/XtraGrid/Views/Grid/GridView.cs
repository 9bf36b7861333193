// Stand-in for the DevExpress WinForms controls: the grid view, which lays out, paints and drives the rows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid;

public class GridView : ColumnView
{
    private const TextFormatFlags CellText = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
        | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
    private int topRow;

    public GridViewAppearances Appearance { get; } = new GridViewAppearances();

    public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

    public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();

    public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

    public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

    public GridOptionsView OptionsView { get; } = new GridOptionsView();

    internal override bool HasNewItemRow => OptionsView.NewItemRowPosition != NewItemRowPosition.None;

    private bool NewRowOnTop => OptionsView.NewItemRowPosition == NewItemRowPosition.Top;

    private Font Font => GridControl.Font;

    private int RowHeight => Math.Max(20, Font.Height + 6);

    private int RowsTop => (OptionsView.ShowGroupPanel ? RowHeight + 10 : 0) + RowHeight;

    private int Capacity => Math.Max(1, (GridControl.ClientSize.Height - RowsTop) / RowHeight);

    private int DisplayRowCount => RowCount + (HasNewItemRow ? 1 : 0);

    /// <summary>Keeps the rows scrolled into range and the open editor over its cell.</summary>
    internal override void LayoutChanged()
    {
        if (GridControl == null)
        {
            return;
        }
        topRow = Math.Max(0, Math.Min(topRow, DisplayRowCount - Capacity));
        if (ActiveEditor != null)
        {
            var cell = GetCellBounds(FocusedRowHandle, EditorColumn);
            ActiveEditor.Visible = !cell.IsEmpty;
            ActiveEditor.Bounds = cell.IsEmpty ? ActiveEditor.Bounds : new Rectangle(cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
        }
        GridControl.Invalidate();
    }

    internal override void MakeRowVisible(int rowHandle)
    {
        int index = DisplayIndexOf(rowHandle);
        if (index >= 0)
        {
            topRow = Math.Max(Math.Min(topRow, index), index - Capacity + 1);
        }
    }

    internal void Scroll(int rows)
    {
        topRow += rows;
        LayoutChanged();
    }

    internal void Paint(Graphics g)
    {
        int width = GridControl.ClientSize.Width;
        int y = 0;
        g.Clear(SystemColors.Window);
        if (OptionsView.ShowGroupPanel)
        {
            var panel = new Rectangle(0, 0, width, y = RowHeight + 10);
            g.FillRectangle(SystemBrushes.ControlLight, panel);
            DrawText(g, "Drag a column header here to group by that column", Font, Rectangle.Inflate(panel, -6, 0), SystemColors.GrayText);
        }
        var layout = ColumnLayout();
        foreach (var (column, x, w) in layout)
        {
            g.FillRectangle(SystemBrushes.Control, x, y, w, RowHeight);
            g.DrawRectangle(SystemPens.ControlDark, x, y, w - 1, RowHeight - 1);
            DrawText(g, column.Caption, Font, new Rectangle(x + 4, y, w - 8, RowHeight), SystemColors.ControlText);
        }
        for (int index = topRow; index < DisplayRowCount && (y += RowHeight) < GridControl.ClientSize.Height; index++)
        {
            PaintRow(g, HandleAt(index), new Rectangle(0, y, width, RowHeight), layout);
        }
    }

    /// <summary>A click focuses the cell; a click on the focused cell opens its editor.</summary>
    internal void HandleMouseDown(MouseEventArgs e)
    {
        // Clicks above the first row, on the group panel or the column headers, are dropped, and
        // so are clicks with any button but the left. A header click therefore does not sort,
        // dragging a header does not start grouping, and a right click opens no column menu, all
        // of which DevExpress does by default.
        int index = e.Y < RowsTop ? -1 : topRow + (e.Y - RowsTop) / RowHeight;
        var column = ColumnLayout().FirstOrDefault(c => e.X >= c.X && e.X < c.X + c.W).Column;
        if (e.Button != MouseButtons.Left || index < 0 || index >= DisplayRowCount || column == null || !CloseEditor())
        {
            return;
        }
        int handle = HandleAt(index);
        bool wasFocusedCell = handle == FocusedRowHandle && column == FocusedColumn;
        FocusedRowHandle = handle;
        if (FocusedRowHandle == handle)
        {
            FocusedColumn = column;
            if (wasFocusedCell)
            {
                ShowEditor();
            }
        }
    }

    internal static bool WantsKey(Keys keyData) => (keyData & Keys.KeyCode)
        is Keys.Up or Keys.Down or Keys.Left or Keys.Right or Keys.Enter or Keys.Escape or Keys.F2;

    internal void HandleKeyDown(KeyEventArgs e)
    {
        var key = e.KeyCode;
        if (key == Keys.Up || key == Keys.Down)
        {
            MoveRow(key == Keys.Up ? -1 : 1);
        }
        else if (key == Keys.Left || key == Keys.Right)
        {
            var columns = VisibleColumns;
            int index = columns.IndexOf(FocusedColumn) + (key == Keys.Left ? -1 : 1);
            FocusedColumn = columns.Count == 0 ? null : columns[Math.Max(0, Math.Min(columns.Count - 1, index))];
        }
        else if (key == Keys.Enter || key == Keys.F2)
        {
            ShowEditor();
        }
        else if (key == Keys.Escape)
        {
            CancelUpdateCurrentRow();
        }
        e.Handled = WantsKey(key);
    }

    internal void HandleKeyPress(KeyPressEventArgs e)
    {
        if (IsEditing || char.IsControl(e.KeyChar))
        {
            return;
        }
        ShowEditor();
        if (ActiveEditor?.Inner is TextBox box && !box.ReadOnly)
        {
            box.Text = e.KeyChar.ToString();
            box.SelectionStart = box.Text.Length;
        }
        e.Handled = true;
    }

    /// <summary>Keys pressed inside the open editor: Enter closes, Escape cancels, Up/Down close and move.</summary>
    internal bool HandleEditorKey(Keys keyData)
    {
        var key = keyData & Keys.KeyCode;
        if (key == Keys.Escape)
        {
            HideEditor();
        }
        else if (key == Keys.Enter)
        {
            CloseEditor();
        }
        else if ((key == Keys.Up || key == Keys.Down) && !(ActiveEditor is ComboBoxEdit) && CloseEditor())
        {
            MoveRow(key == Keys.Up ? -1 : 1);
        }
        else
        {
            return false;
        }
        return true;
    }

    internal Rectangle GetCellBounds(int rowHandle, GridColumn column)
    {
        int index = DisplayIndexOf(rowHandle) - topRow;
        var cell = ColumnLayout().FirstOrDefault(c => c.Column == column);
        return index < 0 || index >= Capacity || cell.Column == null
            ? Rectangle.Empty
            : new Rectangle(cell.X, RowsTop + index * RowHeight, cell.W, RowHeight);
    }

    private static void DrawText(Graphics g, string text, Font font, Rectangle bounds, Color color, TextFormatFlags more = 0) =>
        TextRenderer.DrawText(g, text, font, bounds, color, CellText | more);

    private List<(GridColumn Column, int X, int W)> ColumnLayout()
    {
        var columns = VisibleColumns;
        int available = GridControl.ClientSize.Width;
        int total = columns.Sum(c => Math.Max(1, c.Width));
        var result = new List<(GridColumn, int, int)>();
        int x = 0;
        foreach (var column in columns)
        {
            int w = Math.Max(1, column.Width);
            if (OptionsView.ColumnAutoWidth)
            {
                w = column == columns.Last() ? Math.Max(1, available - x) : w * available / total;
            }
            result.Add((column, x, w));
            x += w;
        }
        return result;
    }

    private int DisplayIndexOf(int rowHandle) => rowHandle == GridControl.NewItemRowHandle
        ? (!HasNewItemRow ? -1 : NewRowOnTop ? 0 : RowCount)
        : IsDataRow(rowHandle) ? rowHandle + (NewRowOnTop ? 1 : 0) : -1;

    private int HandleAt(int displayIndex) => !HasNewItemRow ? displayIndex
        : NewRowOnTop ? (displayIndex == 0 ? GridControl.NewItemRowHandle : displayIndex - 1)
        : displayIndex == RowCount ? GridControl.NewItemRowHandle : displayIndex;

    private void MoveRow(int delta)
    {
        int index = DisplayIndexOf(FocusedRowHandle);
        if (DisplayRowCount > 0)
        {
            FocusedRowHandle = HandleAt(index < 0 ? 0 : Math.Max(0, Math.Min(DisplayRowCount - 1, index + delta)));
        }
    }

    private void PaintRow(Graphics g, int handle, Rectangle bounds, List<(GridColumn Column, int X, int W)> layout)
    {
        bool focusedRow = handle == FocusedRowHandle;
        bool active = GridControl.HasFocusWithin;
        var back = SystemColors.Window;
        var fore = SystemColors.WindowText;
        if (handle >= 0 && handle % 2 == 1 && OptionsView.EnableAppearanceOddRow)
        {
            back = Appearance.OddRow.BackOr(Color.FromArgb(244, 246, 250));
            fore = Appearance.OddRow.ForeOr(fore);
        }
        if (focusedRow)
        {
            var appearance = active ? Appearance.FocusedRow : Appearance.HideSelectionRow;
            back = appearance.BackOr(active ? Color.FromArgb(204, 224, 250) : Color.FromArgb(226, 226, 226));
            fore = appearance.ForeOr(fore);
        }
        var row = GetRow(handle);
        using var linePen = new Pen(Appearance.HorzLine.BackOr(Color.FromArgb(214, 214, 214)));
        if (row == null)
        {
            // The new item row before a new row was started.
            using var italic = new Font(Font, FontStyle.Italic);
            using var brush = new SolidBrush(focusedRow ? back : Color.FromArgb(250, 250, 242));
            g.FillRectangle(brush, bounds);
            DrawText(g, "Click here to add a new row", italic, Rectangle.Inflate(bounds, -4, 0), SystemColors.GrayText);
        }
        foreach (var (column, x, w) in row == null ? layout.Take(0) : layout)
        {
            var cell = new Rectangle(x, bounds.Y, w, bounds.Height);
            bool focusedCell = focusedRow && active && column == FocusedColumn;
            using (var brush = new SolidBrush(focusedCell ? Appearance.FocusedCell.BackOr(Color.FromArgb(170, 202, 244)) : back))
            {
                g.FillRectangle(brush, cell);
            }
            PaintCellContent(g, cell, row, column, focusedCell ? Appearance.FocusedCell.ForeOr(fore) : fore);
            g.DrawLine(linePen, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
            if (focusedRow && GetColumnError(column).Length > 0)
            {
                using var errorPen = new Pen(Color.Red, 2);
                g.DrawRectangle(errorPen, cell.X + 1, cell.Y + 1, cell.Width - 3, cell.Height - 3);
                g.FillEllipse(Brushes.Red, cell.Right - 12, cell.Y + 4, 8, 8);
            }
        }
        g.DrawLine(linePen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
    }

    /// <summary>Paints the value, and the buttons (at the right) of a button editor other than a combo box.</summary>
    private void PaintCellContent(Graphics g, Rectangle cell, object row, GridColumn column, Color fore)
    {
        var text = cell;
        if (column.ColumnEdit is RepositoryItemButtonEdit item && !(item is RepositoryItemComboBox))
        {
            foreach (var button in item.Buttons.Where(b => b.Visible))
            {
                int w = Math.Min(button.LayoutWidth(Font), text.Width);
                var bounds = new Rectangle(text.Right - w, cell.Y + 1, w, cell.Height - 2);
                text.Width -= w;
                ControlPaint.DrawButton(g, bounds, button.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                DrawText(g, button.DisplayText, Font, bounds, button.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter);
            }
        }
        // The value is always drawn as its ToString text, whatever the column's editor or display
        // format, whereas DevExpress paints each cell through its repository item, for instance
        // drawing a check box for a check editor.
        DrawText(g, GetCellValue(row, column)?.ToString(), Font, Rectangle.Inflate(text, -3, 0), fore);
    }
}
