using Brarovo.Data;

namespace Brarovo.UI.NomenclatureManagement
{
  /// <summary>
  /// A row of a product's supplier information: a supplier with its price list, or an item of a
  /// price list for the product.
  /// </summary>
  public class SupplierInfoTreeRecord
  {
    public SupplierInfoTreeRecord(User supplier, SupplierPriceList priceList)
    {
      Supplier = supplier;
      PriceList = priceList;
    }

    public SupplierInfoTreeRecord(SupplierPriceListItem item, SupplierPriceList priceList) : this(priceList.Supplier, priceList)
    {
      Item = item;
    }

    public User Supplier { get; private set; }

    /// <summary>
    /// Null for a supplier without a price list for today.
    /// </summary>
    public SupplierPriceList PriceList { get; private set; }

    /// <summary>
    /// Null for the row of the supplier itself.
    /// </summary>
    public SupplierPriceListItem Item { get; private set; }
  }
}
