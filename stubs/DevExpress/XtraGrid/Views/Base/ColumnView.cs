// Stand-in for the DevExpress WinForms controls: data access, focus and in-place editing of a grid view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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
    private RepositoryItemTextEdit defaultItem;
    private int focusedRowHandle = NoRow;
    private object focusedObject;
    private GridColumn focusedColumn;
    private object newRow;
    private bool rowModified;
    private IEditableObject editedRow;
    private bool editorJustOpened;
    private bool committing;
    private int dataUpdateCount;

    public ColumnView()
    {
        Columns = new GridColumnCollection(this);
    }

    public event FocusedRowChangedEventHandler FocusedRowChanged;
    public event FocusedColumnChangedEventHandler FocusedColumnChanged;
    public event InitNewRowEventHandler InitNewRow;
    public event BaseContainerValidateEditorEventHandler ValidatingEditor;
    public event ValidateRowEventHandler ValidateRow;
    public event InvalidRowExceptionEventHandler InvalidRowException;
    public event RowObjectEventHandler RowUpdated;

    public GridColumnCollection Columns { get; }

    public bool ActiveFilterEnabled { get; set; } = true;

    public int RowCount => DataList?.Count ?? 0;

    public int FocusedRowHandle
    {
        get => focusedRowHandle;
        set
        {
            if (value != focusedRowHandle && IsValidHandle(value) && UpdateCurrentRow() && value != focusedRowHandle)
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

    public int SelectedRowsCount => IsDataRow(focusedRowHandle) || (focusedRowHandle == NewRow && HasNewItemRow) ? 1 : 0;

    public bool IsEditing => ActiveEditor != null;

    public bool IsEditorFocused => ActiveEditor != null && (editorJustOpened || ActiveEditor.ContainsFocus);

    public BaseEdit ActiveEditor { get; private set; }

    public bool IsDefaultState => ActiveEditor == null;

    internal IList DataList => GridControl?.DataList;

    internal virtual bool HasNewItemRow => false;

    internal GridColumn EditorColumn { get; private set; }

    internal List<GridColumn> VisibleColumns => Columns
        .Select((column, index) => new { column, index })
        .Where(x => x.column.Visible)
        .OrderBy(x => x.column.OrderKey).ThenByDescending(x => x.column.OrderStamp).ThenBy(x => x.index)
        .Select(x => x.column).ToList();

    public object GetRow(int rowHandle) => rowHandle == NewRow ? newRow : IsDataRow(rowHandle) ? DataList[rowHandle] : null;

    public object GetFocusedRow() => GetRow(focusedRowHandle);

    public void ShowEditor()
    {
        if (ActiveEditor != null || GridControl == null || focusedRowHandle == NoRow || !IsValidHandle(focusedRowHandle))
        {
            return;
        }
        var column = focusedColumn ?? VisibleColumns.FirstOrDefault();
        if (column == null)
        {
            return;
        }
        FocusedColumn = column;
        var item = column.ColumnEdit ?? (defaultItem ??= new RepositoryItemTextEdit());
        bool editable = IsEditable(column);
        if ((!editable && !(item is RepositoryItemButtonEdit)) || (focusedRowHandle == NewRow && newRow == null && !CreateNewRow()))
        {
            return;
        }
        var editor = item.CreateBoundEditor();
        editor.EditValue = GetCellValue(GetFocusedRow(), column);
        if (!editable && editor.Inner is TextBox box)
        {
            box.ReadOnly = true;
        }
        else if (!editable && editor.Inner != null)
        {
            editor.Inner.Enabled = false;
        }
        ActiveEditor = editor;
        EditorColumn = column;
        editorJustOpened = true;
        editor.Leave += (s, e) => editorJustOpened = false;
        GridControl.Controls.Add(editor);
        editor.BringToFront();
        LayoutChanged();
        (editor.Inner ?? editor).Focus();
        (editor.Inner as TextBox)?.SelectAll();
    }

    public void HideEditor()
    {
        if (ActiveEditor != null)
        {
            ActiveEditor.ErrorText = null;
            RemoveEditor();
        }
    }

    public bool CloseEditor() => PostEditorCore(true);

    public bool PostEditor() => PostEditorCore(false);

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
                return HandleInvalidRow(row, validate.ErrorText);
            }
            if (isNew)
            {
                if (DataList == null)
                {
                    return false;
                }
                newRow = null;
                DataList.Add(row);
                focusedRowHandle = DataList.IndexOf(row);
                focusedObject = row;
            }
            editedRow?.EndEdit();
            editedRow = null;
            rowModified = false;
            columnErrors.Clear();
        }
        finally
        {
            committing = false;
        }
        if (isNew)
        {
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
        editedRow?.CancelEdit();
        editedRow = null;
        newRow = null;
        rowModified = false;
        columnErrors.Clear();
        Repaint();
    }

    public void SetColumnError(GridColumn column, string errorText)
    {
        if (string.IsNullOrEmpty(errorText))
        {
            columnErrors.Remove(column);
        }
        else
        {
            columnErrors[column] = errorText;
        }
        Repaint();
    }

    public string GetColumnError(GridColumn column) => columnErrors.TryGetValue(column, out var text) ? text : string.Empty;

    public void BeginDataUpdate() => dataUpdateCount++;

    public void EndDataUpdate()
    {
        dataUpdateCount = Math.Max(0, dataUpdateCount - 1);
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
        int index = focusedObject != null ? DataList?.IndexOf(focusedObject) ?? -1 : -1;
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

    internal void OnListChanged(ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            Repaint();
        }
        else
        {
            RefreshData();
        }
    }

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

    internal void OnColumnRemoved(GridColumn column)
    {
        if (EditorColumn == column)
        {
            HideEditor();
        }
        if (focusedColumn == column)
        {
            focusedColumn = null;
        }
        columnErrors.Remove(column);
        LayoutChanged();
    }

    internal bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

    internal bool IsValidHandle(int rowHandle) => rowHandle == NoRow || IsDataRow(rowHandle) || (rowHandle == NewRow && HasNewItemRow);

    internal bool IsEditable(GridColumn column) => column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;

    internal string GetFocusedRowError(GridColumn column) => columnErrors.TryGetValue(column, out var text) ? text : null;

    internal object GetCellValue(object row, GridColumn column) => row == null ? null : FindProperty(row, column.FieldName)?.GetValue(row);

    internal void PlaceEditor(Rectangle bounds)
    {
        if (ActiveEditor != null)
        {
            ActiveEditor.Visible = !bounds.IsEmpty;
            if (!bounds.IsEmpty)
            {
                ActiveEditor.Bounds = bounds;
            }
        }
    }

    private PropertyDescriptor FindProperty(object row, string fieldName)
    {
        if (string.IsNullOrEmpty(fieldName))
        {
            return null;
        }
        var properties = DataList is ITypedList typed ? typed.GetItemProperties(null) : TypeDescriptor.GetProperties(row);
        return properties.Find(fieldName, false) ?? properties.Find(fieldName, true);
    }

    private void SetFocus(int value)
    {
        int previous = focusedRowHandle;
        if (previous == NewRow)
        {
            newRow = null;
        }
        focusedRowHandle = value;
        focusedObject = IsDataRow(value) ? DataList[value] : null;
        rowModified = false;
        editedRow = null;
        columnErrors.Clear();
        FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, value));
        MakeRowVisible(value);
        Repaint();
    }

    private bool CreateNewRow()
    {
        // The element type comes from the list's IList<T>, else from its first item.
        var list = DataList;
        var generic = list?.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
        var type = generic != null && generic.GetGenericArguments()[0] != typeof(object)
            ? generic.GetGenericArguments()[0]
            : list != null && list.Count > 0 ? list[0]?.GetType() : null;
        if (type == null || type.IsAbstract || type.IsInterface)
        {
            return false;
        }
        newRow = Activator.CreateInstance(type, true);
        InitNewRow?.Invoke(this, new InitNewRowEventArgs(NewRow));
        Repaint();
        return newRow != null;
    }

    private bool HandleInvalidRow(object row, string errorText)
    {
        var args = new InvalidRowExceptionEventArgs(row, errorText);
        InvalidRowException?.Invoke(this, args);
        Repaint();
        switch (args.ExceptionMode)
        {
            case ExceptionMode.DisplayError:
                MessageBox.Show(GridControl?.FindForm(), string.IsNullOrEmpty(args.ErrorText) ? "The row is not valid." : args.ErrorText,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            case ExceptionMode.ThrowException:
                throw new InvalidOperationException(args.ErrorText);
            case ExceptionMode.Ignore:
                // The row's edits are dropped and the focus may move on.
                CancelUpdateCurrentRow();
                return true;
            default:
                return false;
        }
    }

    private bool PostEditorCore(bool close)
    {
        var editor = ActiveEditor;
        if (editor == null)
        {
            return true;
        }
        var column = EditorColumn;
        var args = new BaseContainerValidateEditorEventArgs(editor.EditValue);
        ValidatingEditor?.Invoke(this, args);
        if (ActiveEditor != editor)
        {
            return true;
        }
        editor.ErrorText = args.Valid ? null : string.IsNullOrEmpty(args.ErrorText) ? "Invalid value" : args.ErrorText;
        var row = GetFocusedRow();
        if (args.Valid && row != null && IsEditable(column) && !(column.ColumnEdit?.ReadOnly ?? false))
        {
            try
            {
                WriteCellValue(row, column, args.Value);
            }
            catch (Exception ex)
            {
                editor.ErrorText = (ex.InnerException ?? ex).Message;
            }
        }
        if (!string.IsNullOrEmpty(editor.ErrorText))
        {
            return false;
        }
        if (close)
        {
            RemoveEditor();
        }
        Repaint();
        return true;
    }

    private void WriteCellValue(object row, GridColumn column, object value)
    {
        var property = FindProperty(row, column.FieldName);
        if (property == null || property.IsReadOnly)
        {
            return;
        }
        var type = property.PropertyType;
        var target = Nullable.GetUnderlyingType(type) ?? type;
        if (value == null || value == DBNull.Value || (value is string empty && empty.Length == 0 && target != typeof(string)))
        {
            value = type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
        }
        else if (!type.IsInstanceOfType(value))
        {
            value = value is string text && property.Converter != null && property.Converter.CanConvertFrom(typeof(string))
                ? property.Converter.ConvertFromString(text)
                : Convert.ChangeType(value, target);
        }
        if (Equals(property.GetValue(row), value))
        {
            return;
        }
        if (!rowModified && row != newRow && row is IEditableObject editable)
        {
            editable.BeginEdit();
            editedRow = editable;
        }
        property.SetValue(row, value);
        rowModified = true;
    }

    private void RemoveEditor()
    {
        var editor = ActiveEditor;
        var grid = GridControl;
        ActiveEditor = null;
        EditorColumn = null;
        editorJustOpened = false;
        // The grid takes the focus back before and after the removal (Mono moves focus asynchronously).
        bool refocus = grid != null && editor.ContainsFocus && !grid.IsLeaving;
        if (refocus)
        {
            grid.Focus();
        }
        grid?.Controls.Remove(editor);
        if (refocus && !grid.Focused)
        {
            grid.Focus();
        }
        editor.Attach(null);
        // Disposed later: the editor may be inside one of its own event handlers.
        if (grid != null && grid.IsHandleCreated)
        {
            grid.BeginInvoke(new Action(editor.Dispose));
        }
        else
        {
            editor.Dispose();
        }
        Repaint();
    }
}
