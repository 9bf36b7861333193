// Stand-in for the DevExpress WinForms controls: the grid view, which lays out, paints and drives the rows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid;

public class GridView : ColumnView
{
    private const TextFormatFlags CellText = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
        | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
    private int topRow;
    private bool layingOut;

    public GridView()
    {
        Appearance.Changed += (s, e) => Repaint();
        OptionsView.Changed += (s, e) => RefreshData();
    }

    public GridViewAppearances Appearance { get; } = new GridViewAppearances();

    public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

    public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();

    public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

    public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

    public GridOptionsView OptionsView { get; } = new GridOptionsView();

    internal override bool HasNewItemRow => OptionsView.NewItemRowPosition != NewItemRowPosition.None;

    private Font Font => GridControl?.Font ?? Control.DefaultFont;

    private int RowHeight => Math.Max(20, Font.Height + 6);

    private int RowsTop => (OptionsView.ShowGroupPanel ? RowHeight + 10 : 0) + RowHeight;

    private int Capacity => Math.Max(1, ((GridControl?.ClientSize.Height ?? 0) - RowsTop) / RowHeight);

    private int DisplayRowCount => RowCount + (HasNewItemRow ? 1 : 0);

    internal override void LayoutChanged()
    {
        var grid = GridControl;
        if (grid == null || layingOut)
        {
            return;
        }
        layingOut = true;
        topRow = Math.Max(0, Math.Min(topRow, DisplayRowCount - Capacity));
        grid.UpdateScroll(DisplayRowCount, Capacity, topRow);
        var cell = EditorColumn == null ? Rectangle.Empty : GetCellBounds(FocusedRowHandle, EditorColumn);
        PlaceEditor(cell.IsEmpty ? cell : new Rectangle(cell.X, cell.Y, cell.Width - 1, cell.Height - 1));
        grid.Invalidate();
        layingOut = false;
    }

    internal override void MakeRowVisible(int rowHandle)
    {
        int index = DisplayIndexOf(rowHandle);
        if (index >= 0)
        {
            topRow = Math.Max(Math.Min(topRow, index), index - Capacity + 1);
        }
    }

    internal void OnScroll(int top)
    {
        topRow = top;
        LayoutChanged();
    }

    internal void Scroll(int rows) => OnScroll(topRow + rows);

    internal void Paint(Graphics g)
    {
        var grid = GridControl;
        int width = grid.ViewWidth;
        int rowHeight = RowHeight;
        g.Clear(SystemColors.Window);
        int y = 0;
        if (OptionsView.ShowGroupPanel)
        {
            var panel = new Rectangle(0, 0, width, rowHeight + 10);
            g.FillRectangle(SystemBrushes.ControlLight, panel);
            TextRenderer.DrawText(g, "Drag a column header here to group by that column", Font, Rectangle.Inflate(panel, -6, 0), SystemColors.GrayText, CellText);
            y = panel.Bottom;
        }
        var layout = ColumnLayout();
        foreach (var column in layout)
        {
            var header = new Rectangle(column.Value.X, y, column.Value.Width, rowHeight);
            g.FillRectangle(SystemBrushes.Control, header);
            g.DrawRectangle(SystemPens.ControlDark, header.X, header.Y, header.Width - 1, header.Height - 1);
            TextRenderer.DrawText(g, column.Key.Caption ?? string.Empty, Font, Rectangle.Inflate(header, -4, 0), SystemColors.ControlText, CellText);
        }
        for (int index = topRow; index < DisplayRowCount && (y += rowHeight) < grid.ClientSize.Height; index++)
        {
            PaintRow(g, HandleAt(index), new Rectangle(0, y, width, rowHeight), layout);
        }
    }

    internal void HandleMouseDown(MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left || !HitTest(e.Location, out int handle, out var column) || !CloseEditor())
        {
            return;
        }
        bool wasFocusedCell = handle == FocusedRowHandle && column == FocusedColumn;
        FocusedRowHandle = handle;
        if (FocusedRowHandle != handle)
        {
            return;
        }
        FocusedColumn = column;
        if (column.ColumnEdit is RepositoryItemButtonEdit item && !(item is RepositoryItemComboBox))
        {
            var pressed = HitButton(item, GetCellBounds(handle, column), e.Location);
            if (pressed != null)
            {
                ShowEditor();
                PressButton(item, pressed);
                return;
            }
        }
        if (wasFocusedCell)
        {
            ShowEditor();
        }
    }

    internal void HandleDoubleClick(MouseEventArgs e)
    {
        if (HitTest(e.Location, out int handle, out var column) && handle == FocusedRowHandle && column == FocusedColumn)
        {
            ShowEditor();
        }
    }

    internal string GetHintAt(Point point) =>
        HitTest(point, out int handle, out var column) && handle == FocusedRowHandle ? GetFocusedRowError(column) : null;

    internal bool WantsKey(Keys keyData) => (keyData & Keys.KeyCode) switch
    {
        Keys.Up or Keys.Down or Keys.Left or Keys.Right or Keys.Home or Keys.End or Keys.PageUp or Keys.PageDown
            or Keys.Enter or Keys.Escape or Keys.F2 => true,
        Keys.Tab => FocusedColumn != null && NextColumn((keyData & Keys.Shift) != 0 ? -1 : 1) != FocusedColumn,
        _ => false
    };

    internal void HandleKeyDown(KeyEventArgs e)
    {
        e.Handled = true;
        switch (e.KeyCode)
        {
            case Keys.Up:
            case Keys.Down:
                MoveRow(e.KeyCode == Keys.Up ? -1 : 1);
                break;
            case Keys.PageUp:
            case Keys.PageDown:
                MoveRow(e.KeyCode == Keys.PageUp ? -Capacity : Capacity);
                break;
            case Keys.Home:
            case Keys.End:
                MoveRow(e.KeyCode == Keys.Home ? -DisplayRowCount : DisplayRowCount);
                break;
            case Keys.Left:
            case Keys.Right:
            case Keys.Tab:
                FocusedColumn = NextColumn(e.KeyCode == Keys.Left || (e.KeyCode == Keys.Tab && e.Shift) ? -1 : 1);
                break;
            case Keys.Enter:
            case Keys.F2:
                ShowEditor();
                break;
            case Keys.Escape:
                CancelUpdateCurrentRow();
                break;
            default:
                e.Handled = false;
                break;
        }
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

    /// <summary>Keys pressed inside the open editor: Enter closes, Escape cancels, Tab and Up/Down close and move.</summary>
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
        else if (key == Keys.Tab && CloseEditor())
        {
            FocusedColumn = NextColumn((keyData & Keys.Shift) != 0 ? -1 : 1);
        }
        else if ((key == Keys.Up || key == Keys.Down) && !(ActiveEditor is ComboBoxEdit))
        {
            if (CloseEditor())
            {
                MoveRow(key == Keys.Up ? -1 : 1);
            }
        }
        else
        {
            return key == Keys.Tab;
        }
        return true;
    }

    internal Rectangle GetCellBounds(int rowHandle, GridColumn column)
    {
        int index = DisplayIndexOf(rowHandle);
        var cell = ColumnLayout().FirstOrDefault(c => c.Key == column).Value;
        return index < topRow || index >= topRow + Capacity || cell.Width == 0
            ? Rectangle.Empty
            : new Rectangle(cell.X, RowsTop + (index - topRow) * RowHeight, cell.Width, RowHeight);
    }

    private List<KeyValuePair<GridColumn, Rectangle>> ColumnLayout()
    {
        var columns = VisibleColumns;
        int available = GridControl?.ViewWidth ?? 0;
        int total = columns.Sum(c => Math.Max(1, c.Width));
        var result = new List<KeyValuePair<GridColumn, Rectangle>>();
        int x = 0;
        for (int i = 0; i < columns.Count; i++)
        {
            int w = Math.Max(1, columns[i].Width);
            if (OptionsView.ColumnAutoWidth)
            {
                w = i == columns.Count - 1 ? Math.Max(1, available - x) : w * available / total;
            }
            result.Add(new KeyValuePair<GridColumn, Rectangle>(columns[i], new Rectangle(x, 0, w, 0)));
            x += w;
        }
        return result;
    }

    private int DisplayIndexOf(int rowHandle)
    {
        var position = OptionsView.NewItemRowPosition;
        if (rowHandle == GridControl.NewItemRowHandle)
        {
            return position == NewItemRowPosition.Top ? 0 : position == NewItemRowPosition.Bottom ? RowCount : -1;
        }
        return IsDataRow(rowHandle) ? rowHandle + (position == NewItemRowPosition.Top ? 1 : 0) : -1;
    }

    private int HandleAt(int displayIndex) => OptionsView.NewItemRowPosition switch
    {
        NewItemRowPosition.Top => displayIndex == 0 ? GridControl.NewItemRowHandle : displayIndex - 1,
        NewItemRowPosition.Bottom => displayIndex == RowCount ? GridControl.NewItemRowHandle : displayIndex,
        _ => displayIndex
    };

    private bool HitTest(Point point, out int rowHandle, out GridColumn column)
    {
        int index = point.Y < RowsTop ? -1 : topRow + (point.Y - RowsTop) / RowHeight;
        column = ColumnLayout().FirstOrDefault(c => point.X >= c.Value.X && point.X < c.Value.Right).Key;
        rowHandle = index >= 0 && index < DisplayRowCount ? HandleAt(index) : GridControl.InvalidRowHandle;
        return column != null && rowHandle != GridControl.InvalidRowHandle;
    }

    private void MoveRow(int delta)
    {
        int index = DisplayIndexOf(FocusedRowHandle);
        if (DisplayRowCount > 0)
        {
            FocusedRowHandle = HandleAt(index < 0 ? 0 : Math.Max(0, Math.Min(DisplayRowCount - 1, index + delta)));
            LayoutChanged();
        }
    }

    private GridColumn NextColumn(int delta)
    {
        var columns = VisibleColumns;
        int index = columns.IndexOf(FocusedColumn);
        return columns.Count == 0 ? null : columns[index < 0 ? 0 : Math.Max(0, Math.Min(columns.Count - 1, index + delta))];
    }

    private void PressButton(RepositoryItemButtonEdit item, EditorButton button)
    {
        if (ActiveEditor is ButtonEdit editor)
        {
            editor.PerformButtonClick(button);
        }
        else
        {
            item.RaiseButtonClick((object)ActiveEditor ?? GridControl, new ButtonPressedEventArgs(button));
        }
    }

    private EditorButton HitButton(RepositoryItemButtonEdit item, Rectangle cell, Point point)
    {
        var buttons = ButtonRects(item, cell, out _);
        // Without an editable text part the whole cell acts as the (first) button.
        return buttons.FirstOrDefault(b => b.Value.Contains(point)).Key
            ?? (item.TextEditStyle != TextEditStyles.Standard ? buttons.FirstOrDefault().Key : null);
    }

    private List<KeyValuePair<EditorButton, Rectangle>> ButtonRects(RepositoryItemButtonEdit item, Rectangle cell, out Rectangle textArea)
    {
        var buttons = item.Buttons.Where(b => b.Visible).ToList();
        var result = new List<KeyValuePair<EditorButton, Rectangle>>();
        int left = cell.Left;
        int right = cell.Right;
        for (int i = 0; i < buttons.Count; i++)
        {
            Rectangle bounds;
            if (item.TextEditStyle == TextEditStyles.HideTextEditor)
            {
                int x = cell.X + cell.Width * i / buttons.Count;
                bounds = new Rectangle(x, cell.Y, cell.X + cell.Width * (i + 1) / buttons.Count - x, cell.Height);
                left = right;
            }
            else if (buttons[i].IsLeft)
            {
                bounds = new Rectangle(left, cell.Y, Math.Min(buttons[i].LayoutWidth(Font), Math.Max(0, right - left)), cell.Height);
                left += bounds.Width;
            }
            else
            {
                int w = Math.Min(buttons[i].LayoutWidth(Font), Math.Max(0, right - left));
                bounds = new Rectangle(right -= w, cell.Y, w, cell.Height);
            }
            result.Add(new KeyValuePair<EditorButton, Rectangle>(buttons[i], bounds));
        }
        textArea = new Rectangle(left, cell.Y, Math.Max(0, right - left), cell.Height);
        return result;
    }

    private void PaintRow(Graphics g, int handle, Rectangle bounds, List<KeyValuePair<GridColumn, Rectangle>> layout)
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
        if (handle == GridControl.NewItemRowHandle && row == null)
        {
            using var italic = new Font(Font, FontStyle.Italic);
            using var brush = new SolidBrush(focusedRow ? back : Color.FromArgb(250, 250, 242));
            g.FillRectangle(brush, bounds);
            TextRenderer.DrawText(g, "Click here to add a new row", italic, Rectangle.Inflate(bounds, -4, 0), SystemColors.GrayText, CellText);
        }
        foreach (var column in row == null ? new List<KeyValuePair<GridColumn, Rectangle>>() : layout)
        {
            var cell = new Rectangle(column.Value.X, bounds.Y, column.Value.Width, bounds.Height);
            bool focusedCell = focusedRow && active && column.Key == FocusedColumn;
            using (var brush = new SolidBrush(focusedCell ? Appearance.FocusedCell.BackOr(Color.FromArgb(170, 202, 244)) : back))
            {
                g.FillRectangle(brush, cell);
            }
            PaintCellContent(g, cell, row, column.Key, focusedCell ? Appearance.FocusedCell.ForeOr(fore) : fore);
            g.DrawLine(linePen, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
            if (focusedRow && GetFocusedRowError(column.Key) != null)
            {
                using var errorPen = new Pen(Color.Red, 2);
                g.DrawRectangle(errorPen, cell.X + 1, cell.Y + 1, cell.Width - 3, cell.Height - 3);
                g.FillEllipse(Brushes.Red, cell.Right - 12, cell.Y + 4, 8, 8);
            }
        }
        g.DrawLine(linePen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
    }

    private void PaintCellContent(Graphics g, Rectangle cell, object row, GridColumn column, Color fore)
    {
        var textArea = cell;
        if (column.ColumnEdit is RepositoryItemButtonEdit item && !(item is RepositoryItemComboBox))
        {
            foreach (var button in ButtonRects(item, Rectangle.Inflate(cell, -1, -1), out textArea))
            {
                ControlPaint.DrawButton(g, button.Value, button.Key.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                TextRenderer.DrawText(g, button.Key.DisplayText, Font, button.Value, button.Key.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                    CellText | TextFormatFlags.HorizontalCenter);
            }
        }
        var value = GetCellValue(row, column);
        if (textArea.Width > 0 && value != null && value != DBNull.Value)
        {
            TextRenderer.DrawText(g, value.ToString(), Font, Rectangle.Inflate(textArea, -3, 0), fore, CellText);
        }
    }
}
