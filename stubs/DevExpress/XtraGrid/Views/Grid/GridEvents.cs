// Stand-in for the DevExpress WinForms controls: enums, event arguments and delegates of the grid view.
using System;

namespace DevExpress.XtraGrid.Views.Grid;

public enum NewItemRowPosition
{
    None,
    Top
}

public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

public class InitNewRowEventArgs : EventArgs
{
    public InitNewRowEventArgs(int rowHandle)
    {
        RowHandle = rowHandle;
    }

    public int RowHandle { get; }
}
