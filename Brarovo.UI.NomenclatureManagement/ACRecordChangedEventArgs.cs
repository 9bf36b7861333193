/*
 * Carries the changed assembly chart record to handlers of ACRecordChangedEventHandler; the record
 * is fixed when the arguments are built, since its setter is private.
 */
using System;

namespace Brarovo.UI.NomenclatureManagement
{
  public delegate void ACRecordChangedEventHandler(object sender, ACRecordChangedEventArgs e);

  public class ACRecordChangedEventArgs : EventArgs
  {
    /// <summary>
    /// Null when all records changed.
    /// </summary>
    public ACRecordChangedEventArgs(AssemblyChartRecord changedRecord)
    {
      ChangedRecord = changedRecord;
    }

    public AssemblyChartRecord ChangedRecord { get; private set; }
  }
}
