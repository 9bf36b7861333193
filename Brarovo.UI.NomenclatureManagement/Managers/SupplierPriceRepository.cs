using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.BackServer;
using Brarovo.Data;

namespace Brarovo.UI.NomenclatureManagement.Managers
{
  public class SupplierPriceRepository
  {
    public static SupplierPriceRepository Instance { get; } = new SupplierPriceRepository();

    /// <summary>
    /// The price lists in force on that day of the suppliers that are not deleted, the latest
    /// first; the owner shows the wait cursor while they load.
    /// </summary>
    public IEnumerable<SupplierPriceList> GetAllPrices(Control owner, DateTime date)
    {
      var cursor = owner.Cursor;
      owner.Cursor = Cursors.WaitCursor;
      try
      {
        return BackServerStub.Instance.GetPriceLists(date).ToList();
      }
      finally
      {
        owner.Cursor = cursor;
      }
    }
  }
}
