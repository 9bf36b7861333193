using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>
    /// The product editor's copy of a product: the editor changes this model, not the product.
    /// </summary>
    public class ProductDataModel
    {
        public ProductDataModel(Product product)
        {
            Product = product;
            Num = product.Num;
            MainUnit = product.MainUnit;
            Containers = product.Containers.ToList();
            Barcodes = product.Barcodes.Count == 0 ? null : product.Barcodes.ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        public Product Product { get; private set; }

        public Guid Id
        {
            get { return Product.Id; }
        }

        public string Num { get; set; }

        public MeasureUnit MainUnit { get; set; }

        public List<Container> Containers { get; private set; }

        /// <summary>
        /// Null when the product has no barcodes.
        /// </summary>
        public Dictionary<string, BarcodeContainer> Barcodes { get; set; }
    }
}
