// Stand-in for the DevExpress WinForms controls: data access, focus and in-place editing of a grid view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base;

public class ColumnView : BaseView
{
    private const int NewRow = GridControl.NewItemRowHandle;
    private const int NoRow = GridControl.InvalidRowHandle;
    private readonly Dictionary<GridColumn, string> columnErrors = new Dictionary<GridColumn, string>();
    private readonly RepositoryItemTextEdit defaultItem = new RepositoryItemTextEdit();
    private int focusedRowHandle = NoRow;
    private object focusedObject;
    private GridColumn focusedColumn;
    private object newRow;
    private bool rowModified;
    private bool committing;
    private int dataUpdateCount;

    public ColumnView()
    {
        Columns.CollectionChanged += (s, e) =>
        {
            foreach (var column in Columns)
            {
                column.View = this;
            }
            LayoutChanged();
        };
    }

    public event FocusedRowChangedEventHandler FocusedRowChanged;
    public event FocusedColumnChangedEventHandler FocusedColumnChanged;
    public event InitNewRowEventHandler InitNewRow;
    public event BaseContainerValidateEditorEventHandler ValidatingEditor;
    public event ValidateRowEventHandler ValidateRow;
    public event InvalidRowExceptionEventHandler InvalidRowException;
    public event RowObjectEventHandler RowUpdated;

    public GridColumnCollection Columns { get; } = new GridColumnCollection();

    /// <summary>
    /// Only stored: nothing in this stub reads it, and rows are never filtered, so setting it
    /// changes nothing, whereas in DevExpress turning it off suspends the view's active filter.
    /// </summary>
    public bool ActiveFilterEnabled { get; set; } = true;

    /// <summary>
    /// Always the full length of the bound list, with no filtering or grouping applied, unlike
    /// DevExpress, where RowCount counts only the rows the view shows after filtering.
    /// </summary>
    public int RowCount => DataList?.Count ?? 0;

    public int FocusedRowHandle
    {
        get => focusedRowHandle;
        set
        {
            if (value != focusedRowHandle && (value == NoRow || IsRow(value)) && UpdateCurrentRow() && value != focusedRowHandle)
            {
                SetFocus(value);
            }
        }
    }

    public GridColumn FocusedColumn
    {
        get => focusedColumn;
        set
        {
            if (value != focusedColumn && CloseEditor())
            {
                var previous = focusedColumn;
                focusedColumn = value;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, value));
                Repaint();
            }
        }
    }

    /// <summary>
    /// Only the focused row counts as selected here, so the result is always 1 or 0, whereas
    /// DevExpress, with OptionsSelection.MultiSelect turned on, returns the number of all selected
    /// rows.
    /// </summary>
    public int SelectedRowsCount => IsRow(focusedRowHandle) ? 1 : 0;

    public bool IsEditing => ActiveEditor != null;

    /// <summary>True while an editor is open: the grid closes it whenever the focus leaves the grid.</summary>
    public bool IsEditorFocused => ActiveEditor != null;

    public BaseEdit ActiveEditor { get; private set; }

    public bool IsDefaultState => ActiveEditor == null;

    internal IList DataList => GridControl?.DataList;

    internal virtual bool HasNewItemRow => false;

    internal GridColumn EditorColumn { get; private set; }

    internal List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.Order).ToList();

    public object GetRow(int rowHandle) => rowHandle == NewRow ? newRow : IsDataRow(rowHandle) ? DataList[rowHandle] : null;

    public object GetFocusedRow() => GetRow(focusedRowHandle);

    public void ShowEditor()
    {
        var column = focusedColumn ?? VisibleColumns.FirstOrDefault();
        if (ActiveEditor != null || !IsRow(focusedRowHandle) || column == null || !column.OptionsColumn.AllowEdit
            || column.OptionsColumn.ReadOnly)
        {
            return;
        }
        FocusedColumn = column;
        if (focusedRowHandle == NewRow && newRow == null && !CreateNewRow())
        {
            return;
        }
        var editor = (column.ColumnEdit ?? defaultItem).CreateEditor();
        editor.EditValue = GetCellValue(GetFocusedRow(), column);
        ActiveEditor = editor;
        EditorColumn = column;
        GridControl.Controls.Add(editor);
        LayoutChanged();
        editor.Inner.Focus();
        (editor.Inner as TextBox)?.SelectAll();
    }

    public void HideEditor()
    {
        var editor = ActiveEditor;
        var grid = GridControl;
        if (editor == null)
        {
            return;
        }
        editor.ErrorText = null;
        ActiveEditor = null;
        EditorColumn = null;
        // The grid takes the focus back before and after the removal (Mono moves focus asynchronously).
        bool refocus = editor.ContainsFocus && !grid.IsLeaving;
        if (refocus)
        {
            grid.Focus();
        }
        grid.Controls.Remove(editor);
        if (refocus && !grid.Focused)
        {
            grid.Focus();
        }
        // Disposed later: the editor may be inside one of its own event handlers.
        if (grid.IsHandleCreated)
        {
            grid.BeginInvoke(new Action(editor.Dispose));
        }
        else
        {
            editor.Dispose();
        }
        Repaint();
    }

    /// <summary>Validates the value and writes it to the row; false (the editor stays open) when refused.</summary>
    public bool CloseEditor()
    {
        var editor = ActiveEditor;
        if (editor == null)
        {
            return true;
        }
        var args = new BaseContainerValidateEditorEventArgs(editor.EditValue);
        ValidatingEditor?.Invoke(this, args);
        string error = args.Valid ? null : args.ErrorText ?? "Invalid value";
        if (error == null && EditorColumn.ColumnEdit?.ReadOnly != true)
        {
            try
            {
                WriteCellValue(GetFocusedRow(), EditorColumn, args.Value);
            }
            catch (Exception ex)
            {
                error = (ex.InnerException ?? ex).Message;
            }
        }
        editor.ErrorText = error;
        if (error == null)
        {
            HideEditor();
        }
        return error == null;
    }

    /// <summary>Validates and commits the focused row; a pending new row is added to the data source.</summary>
    public bool UpdateCurrentRow()
    {
        if (committing || !CloseEditor())
        {
            return false;
        }
        bool isNew = focusedRowHandle == NewRow && newRow != null;
        var row = GetFocusedRow();
        if (row == null || (!rowModified && !isNew))
        {
            return true;
        }
        int handle = focusedRowHandle;
        committing = true;
        try
        {
            var validate = new ValidateRowEventArgs(handle, row);
            ValidateRow?.Invoke(this, validate);
            if (!validate.Valid)
            {
                var args = new InvalidRowExceptionEventArgs(row, validate.ErrorText);
                InvalidRowException?.Invoke(this, args);
                Repaint();
                if (args.ExceptionMode == ExceptionMode.DisplayError)
                {
                    MessageBox.Show(GridControl.FindForm(), args.ErrorText ?? "The row is not valid.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
        }
        finally
        {
            committing = false;
        }
        rowModified = false;
        columnErrors.Clear();
        if (isNew)
        {
            newRow = null;
            DataList.Add(row);
            focusedRowHandle = DataList.IndexOf(row);
            focusedObject = row;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle, focusedRowHandle));
            MakeRowVisible(focusedRowHandle);
        }
        RowUpdated?.Invoke(this, new RowObjectEventArgs(focusedRowHandle, row));
        Repaint();
        return true;
    }

    public void CancelUpdateCurrentRow()
    {
        HideEditor();
        newRow = null;
        rowModified = false;
        columnErrors.Clear();
        Repaint();
    }

    public void SetColumnError(GridColumn column, string errorText)
    {
        // A null column throws here, because a Dictionary key cannot be null, whereas DevExpress
        // takes a null column to mean an error for the whole row; GetColumnError with null throws
        // in the same way.
        columnErrors[column] = errorText ?? string.Empty;
        Repaint();
    }

    public string GetColumnError(GridColumn column) => columnErrors.TryGetValue(column, out var text) ? text : string.Empty;

    public void BeginDataUpdate() => dataUpdateCount++;

    public void EndDataUpdate()
    {
        dataUpdateCount--;
        RefreshData();
    }

    /// <summary>Re-reads the data source, keeping the focus on the same row object or moving it to the nearest row.</summary>
    public void RefreshData()
    {
        if (dataUpdateCount > 0 || IsInitializing || GridControl == null)
        {
            return;
        }
        int count = RowCount;
        int index = focusedObject == null ? -1 : DataList?.IndexOf(focusedObject) ?? -1;
        if (focusedRowHandle >= 0 && index < 0)
        {
            HideEditor();
            SetFocus(count == 0 ? NoRow : Math.Min(focusedRowHandle, count - 1));
        }
        else if (focusedRowHandle >= 0 && index != focusedRowHandle)
        {
            int previous = focusedRowHandle;
            focusedRowHandle = index;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, index));
        }
        else if ((focusedRowHandle == NewRow && !HasNewItemRow) || (focusedRowHandle == NoRow && count > 0))
        {
            HideEditor();
            SetFocus(count > 0 ? 0 : NoRow);
        }
        Repaint();
    }

    internal override void OnDataSourceChanged() => RefreshData();

    internal virtual void LayoutChanged() => GridControl?.Invalidate();

    internal virtual void MakeRowVisible(int rowHandle)
    {
    }

    internal void Repaint()
    {
        if (dataUpdateCount == 0)
        {
            LayoutChanged();
        }
    }

    internal bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

    internal bool IsRow(int rowHandle) => IsDataRow(rowHandle) || (rowHandle == NewRow && HasNewItemRow);

    internal object GetCellValue(object row, GridColumn column) => FindProperty(row, column.FieldName)?.GetValue(row);

    private static PropertyDescriptor FindProperty(object row, string fieldName) =>
        row == null || string.IsNullOrEmpty(fieldName) ? null : TypeDescriptor.GetProperties(row).Find(fieldName, true);

    private void SetFocus(int value)
    {
        int previous = focusedRowHandle;
        newRow = null;
        focusedRowHandle = value;
        focusedObject = IsDataRow(value) ? DataList[value] : null;
        rowModified = false;
        columnErrors.Clear();
        FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, value));
        MakeRowVisible(value);
        Repaint();
    }

    private bool CreateNewRow()
    {
        // The element type comes from the list's typed indexer, else from its first item.
        var type = ListBindingHelper.GetListItemType(DataList);
        if (type == null || type.IsAbstract || type.IsInterface)
        {
            return false;
        }
        newRow = Activator.CreateInstance(type, true);
        InitNewRow?.Invoke(this, new InitNewRowEventArgs(NewRow));
        return newRow != null;
    }

    private void WriteCellValue(object row, GridColumn column, object value)
    {
        var property = FindProperty(row, column.FieldName);
        if (property == null || property.IsReadOnly)
        {
            return;
        }
        var type = property.PropertyType;
        if (value == null || value == DBNull.Value || (value as string == string.Empty && type != typeof(string)))
        {
            value = type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
        }
        else if (!type.IsInstanceOfType(value))
        {
            value = property.Converter.ConvertFrom(value);
        }
        if (!Equals(property.GetValue(row), value))
        {
            property.SetValue(row, value);
            rowModified = true;
        }
    }
}
