// Stand-in for the DevExpress WinForms controls: event arguments and delegates of the column views.
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base;

public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

public class RowObjectEventArgs : EventArgs
{
    public RowObjectEventArgs(int rowHandle, object row) => (RowHandle, Row) = (rowHandle, row);

    public int RowHandle { get; }

    public object Row { get; }
}

public class ValidateRowEventArgs : RowObjectEventArgs
{
    public ValidateRowEventArgs(int rowHandle, object row)
        : base(rowHandle, row)
    {
    }

    public bool Valid { get; set; } = true;

    public string ErrorText { get; set; }
}

public class InvalidRowExceptionEventArgs : EventArgs
{
    /// <summary>
    /// Unlike the DevExpress class, these arguments carry no Exception or WindowCaption, so a
    /// handler cannot change the caption of the message box shown for them.
    /// </summary>
    public InvalidRowExceptionEventArgs(object row, string errorText) => (Row, ErrorText) = (row, errorText);

    public object Row { get; }

    public string ErrorText { get; set; }

    public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
}

public class FocusedRowChangedEventArgs : EventArgs
{
    public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) =>
        (PrevFocusedRowHandle, FocusedRowHandle) = (prevFocusedRowHandle, focusedRowHandle);

    public int PrevFocusedRowHandle { get; }

    public int FocusedRowHandle { get; }
}

public class FocusedColumnChangedEventArgs : EventArgs
{
    public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) =>
        (PrevFocusedColumn, FocusedColumn) = (prevFocusedColumn, focusedColumn);

    public GridColumn PrevFocusedColumn { get; }

    public GridColumn FocusedColumn { get; }
}
