using System;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public class FocusedDataRecordChangedEventArgs : EventArgs
    {
        public FocusedDataRecordChangedEventArgs(object record)
        {
            Record = record;
        }

        /// <summary>
        /// The row that now has the focus, or null.
        /// </summary>
        public object Record { get; private set; }
    }
}
