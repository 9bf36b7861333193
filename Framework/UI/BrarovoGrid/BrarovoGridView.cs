using System;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public class BrarovoGridView : GridView
    {
        public BrarovoGridView()
        {
            FocusedRowChanged += (sender, args) =>
                FocusedDataRecordChanged?.Invoke(this, new FocusedDataRecordChangedEventArgs());
        }

        /// <summary>
        /// Raised when another row, or none, gets the focus.
        /// </summary>
        public event EventHandler<FocusedDataRecordChangedEventArgs> FocusedDataRecordChanged;

        public bool AllowCopy { get; set; }

        public bool AllowCut { get; set; }

        public bool AllowPaste { get; set; }

        /// <summary>
        /// The header of an Excel export of the grid; null for none.
        /// </summary>
        public string ExcelExportGridHeader { get; set; }

        public T GetFocusedRow<T>() where T : class
        {
            return GetFocusedRow() as T;
        }
    }
}
