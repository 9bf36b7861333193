namespace Brarovo.Data
{
    public class SupplierPriceListItem : Entity
    {
        /// <summary>
        /// The company's product that the supplier sells.
        /// </summary>
        public Product NativeProduct { get; set; }

        /// <summary>
        /// The price of one main unit of the product.
        /// </summary>
        public decimal Price { get; set; }
    }
}
