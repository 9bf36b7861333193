/*
 * Event data for a change of focused record; it carries no values.
 */
using System;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public class FocusedDataRecordChangedEventArgs : EventArgs
    {
    }
}
