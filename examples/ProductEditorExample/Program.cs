/*
 * Takes the product name from the first argument, or Tomatoes when there is none, and finds the
 * one not-deleted product with that local name. The editor's data is printed before
 * Application.Run, so it appears even if the window is closed at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common.Statistics;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.NomenclatureManagement;

namespace Brarovo.Examples
{
    /// <summary>
    /// Opens the product editor for a product of the sample data named on the command line and
    /// prints its barcodes when the window closes. First it prints the product's assembly chart
    /// records, its supplier rows and its cost price for today.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var name = args.Length > 0 ? args[0] : "Tomatoes";
            // Single throws when no product, or more than one, has that name, so the example stops
            // before any window opens.
            var product = EntityManager.INSTANCE.GetAllNotDeleted<Product>(p => p.NameLocal == name).Single();
            Application.EnableVisualStyles();
            using (var form = new ProductEditorForm(product))
            {
                PrintEditorData(form.Data);
                Application.Run(form);
                // The ToDictionary call applies only to the empty sequence. When Barcodes is null
                // the loop runs over an empty dictionary and prints nothing.
                foreach (var barcode in form.Barcodes ?? Enumerable.Empty<BarcodeContainer>().ToDictionary(b => b.Barcode))
                {
                    // A barcode without a container shows the product's main unit name instead.
                    Console.WriteLine("Barcode {0}: {1}", barcode.Key, barcode.Value.Container?.Name ?? product.MainUnit.Name);
                }
            }
        }

        private static void PrintEditorData(ProductEditorData data)
        {
            foreach (var record in data.AssemblyChartRecords)
            {
                // Each chart line gives its date range in short date form and, for each item, the
                // amount, the main unit of the item's product and the product.
                Console.WriteLine("Chart {0:d} to {1:d}: {2}", record.From, record.To,
                    string.Join(", ", record.Products.Select(item => item.Amount + " " + item.Product.MainUnit + " " + item.Product)));
            }
            foreach (var row in data.SupplierInfoRecords)
            {
                // A row with an item prints its price per main unit. A row without one prints the
                // price list's start date, or notes that there is no price list for today.
                Console.WriteLine(row.Item != null
                    ? string.Format("Supplier {0}: {1} per {2}", row.Supplier, row.Item.Price, data.Product.MainUnit)
                    : string.Format("Supplier {0}: {1}", row.Supplier, row.PriceList == null ? "no price list today" : "price list of " + row.PriceList.DateFrom.ToString("d")));
            }
            EvaluableDecimalValue cost;
            ProductEditorCostPrices.INSTANCE.UpdateCurrentCostPrices();
            // The lookup uses today's date with the time of day cut off; when no cost is found,
            // nothing is printed.
            if (ProductEditorCostPrices.INSTANCE.TryGetOperatingCost(data.Product, DateTime.Now.Date, out cost))
            {
                Console.WriteLine("Cost price today: {0} per {1}", cost, data.Product.MainUnit);
            }
        }
    }
}
