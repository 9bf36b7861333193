using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    public class Product : Entity
    {
        public string NameLocal { get; set; }

        /// <summary>
        /// The article (nomenclature code).
        /// </summary>
        public string Num { get; set; }

        public ProductType Type { get; set; }

        public MeasureUnit MainUnit { get; set; }

        public List<Container> Containers { get; } = new List<Container>();

        /// <summary>
        /// The product's barcodes by value; a null container is the main unit.
        /// </summary>
        public Dictionary<string, BarcodeContainer> Barcodes { get; } = new Dictionary<string, BarcodeContainer>();

        /// <summary>
        /// The product and container that hold the barcode, among all products that are not
        /// deleted; null when no product holds it.
        /// </summary>
        public static Pair<Product, Container>? GetProductContainerByBarcode(string barcode)
        {
            foreach (var product in EntityManager.INSTANCE.GetAllNotDeleted<Product>(p => p.Barcodes.ContainsKey(barcode)))
            {
                return new Pair<Product, Container>(product, product.Barcodes[barcode].Container);
            }
            return null;
        }

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
