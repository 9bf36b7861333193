/*
 * Tests for the product editor's data object and the shared cost-price cache, run against entities
 * already loaded into EntityManager.INSTANCE. Small helpers find fixture entities by id or name,
 * build editors for them and read a product's operating cost for a date. Cost prices arrive
 * asynchronously through the Windows Forms message loop, so those tests pump messages with WaitFor
 * before asserting. Both the cost cache and the log4net setup are shared, so tests that change
 * them put them back before they finish.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brarovo.Common.Statistics;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Controls.ChildWindow;
using Brarovo.UI.NomenclatureManagement;
using log4net.Appender;
using log4net.Config;
using Xunit;

namespace Brarovo.Tests
{
    public class ProductEditorDataTests
    {
        /// <summary>
        /// Fixed date used as the key for every dated cost-price request below.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 1);
        private readonly DataController controller = new DataController(new Control());

        /// <summary>
        /// Single throws when zero or several not-deleted entities match, so a missing or
        /// duplicated fixture fails at lookup rather than later.
        /// </summary>
        private static T Find<T>(Guid id) where T : Entity
        {
            return EntityManager.INSTANCE.GetAllNotDeleted<T>(e => e.Id == id).Single();
        }

        private static Product Salad => Find<Product>(new Guid("00000000-0000-0000-0000-000000004006"));

        /// <summary>
        /// The digit completes the last hex place of the id, so only 0 to 9 give a valid Guid; 1
        /// and 2 select the two charts used below.
        /// </summary>
        private static AssemblyChart Chart(int version) => Find<AssemblyChart>(new Guid("00000000-0000-0000-0000-00000000700" + version));

        /// <summary>
        /// Passes no base product and false for the new-product flag; the name must match exactly
        /// one product.
        /// </summary>
        private ProductEditorData Data(string name) => new ProductEditorData(controller, EntityManager.INSTANCE.GetAllNotDeleted<Product>(p => p.NameLocal == name).Single(), null, false);

        /// <summary>
        /// Yields null when no cost is cached yet, so a WaitFor that compares against a decimal
        /// stays false until the value arrives.
        /// </summary>
        private static decimal? Cost(Product product, DateTime date)
        {
            EvaluableDecimalValue value;
            return ProductEditorCostPrices.INSTANCE.TryGetOperatingCost(product, date, out value) ? value.Value : (decimal?)null;
        }

        /// <summary>
        /// Polls up to 200 times with a 20 ms sleep, about four seconds in all; DoEvents lets
        /// queued UI work run, and the final assert fails if the condition never held.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (var i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        [Fact]
        public void BaseProductIsAcceptedOnlyForANewProduct()
        {
            var salad = Salad;
            Assert.NotNull(new ProductEditorData(controller, salad, salad, true));
            Assert.Equal("A product copied from another one must be a new product.",
                Assert.Throws<ArgumentException>(() => new ProductEditorData(controller, salad, salad, false)).Message);
        }

        [Fact]
        public void ChartsLoadOnceAndTurnIntoDatedRecordsLoggedOnlyWhenChanged()
        {
            // The in-memory appender lets the test count log events raised while records are
            // built.
            var log = new MemoryAppender();
            BasicConfigurator.Configure(log);
            var data = Data("Greek salad");
            Assert.Same(data.AssemblyCharts, data.AssemblyCharts);
            var records = data.AssemblyChartRecords;
            Assert.Same(records, data.AssemblyChartRecords);
            // Each record ends one tick before the next one starts, and the last record is
            // open-ended.
            Assert.Equal(new DateTime(2026, 7, 1).AddTicks(-1), records[0].To);
            Assert.Equal(DateTime.MaxValue, records[1].To);
            Assert.Equal(4, records[1].Products.Count);
            Assert.Same(records[1], data.ActiveAssemblyChartRecord);
            // One event per record; the second read of the records hits the cache and logs
            // nothing.
            Assert.Equal(2, log.GetEvents().Length);
            var charts = data.AssemblyCharts;
            // Dropping the cache makes the next read build a fresh list.
            data.ResetAssemblyCharts(false);
            Assert.NotSame(charts, data.AssemblyCharts);
            var tomatoes = Data("Tomatoes");
            // A product with no charts caches nothing, so every read builds a new empty list and
            // there is no active record.
            Assert.NotSame(tomatoes.AssemblyChartRecords, tomatoes.AssemblyChartRecords);
            Assert.Null(tomatoes.ActiveAssemblyChartRecord);
            log4net.LogManager.ResetConfiguration();
        }

        [Fact]
        public void OneChartRecordIsEditedAtATimeOnDeepCopies()
        {
            var data = Data("Greek salad");
            // Index 2 is outside the two records; once an edit is open, starting another throws
            // until EndEditChartRecord.
            Assert.Throws<ArgumentException>(() => data.BeginEditChartRecord(2));
            data.BeginEditChartRecord(1);
            Assert.Throws<BrarovoException>(() => data.BeginEditChartRecord(0));
            var original = data.SelectedForEditAssemblyChartRecord.Products;
            var copies = data.CopiedItemsOfOriginalEditedChartRecord.ToList();
            Assert.Equal(original.Select(i => i.Id), copies.Select(i => i.Id));
            // The copies keep the originals' Ids but are distinct objects, so editing them leaves
            // the originals untouched.
            Assert.DoesNotContain(copies, copy => original.Contains(copy));
            data.EndEditChartRecord();
            data.BeginEditChartRecord(0);

            var heard = "";
            data.CurrentAssemblyChartItemsChanged += (s, e) => heard += "items ";
            data.AssemblyChartRecordItemsChanged += (s, e) => heard += "records:" + (e.ChangedRecord == null) + " ";
            data.AssemblyChartSaved += (s, e) => heard += "saved";
            // The expected text shows that a reset with false raises nothing, a reset with true
            // raises the items event, and a records reset reports a null ChangedRecord.
            data.ResetAssemblyCharts(false);
            data.ResetAssemblyCharts(true);
            data.ResetAssemblyChartRecords(true);
            data.OnAssembleyChartSaved();
            Assert.Equal("items records:True saved", heard);
        }

        [Fact]
        public void SupplierRowsComeFromVisibleSuppliersAndTodaysPriceLists()
        {
            var data = Data("Tomatoes");
            Assert.Same(data.SupplierPrices, data.SupplierPrices);
            // The first two rows have no item, so their price part is empty; the last two carry
            // item prices.
            Assert.Equal(new[] { "Fresh Farm Ltd 7 ", "Sunny Groves 1 ", "Fresh Farm Ltd 7 2.40", "Sunny Groves 1 2.60" },
                data.SupplierInfoRecords.Select(r => r.Supplier + " " + r.PriceList.DateFrom.Month + " " + r.Item?.Price.ToString(CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void CostPricesOfADateAreAskedOncePerChartAndMerged()
        {
            var tomatoes = Find<Product>(new Guid("00000000-0000-0000-0000-000000004001"));
            var price = Find<SupplierPriceList>(new Guid("00000000-0000-0000-0000-000000006002")).Items[0];
            new Control().CreateControl();
            ProductEditorCostPrices.INSTANCE.UpdateCostPricesByDate(Day, Chart(2));
            // Chart 2 gives 1.24 and chart 1 gives 0.54; results from both charts stay merged for
            // the same date, so another product still reads 12.
            WaitFor(() => Cost(Salad, Day) == 1.24m);
            ProductEditorCostPrices.INSTANCE.UpdateCostPricesByDate(Day, Chart(1));
            WaitFor(() => Cost(Salad, Day) == 0.54m);
            Assert.Equal(12m, Cost(Find<Product>(new Guid("00000000-0000-0000-0000-000000004004")), Day));

            // A date and chart already asked for are not requested again, so the changed price
            // stays unseen at 2.40 until UpdateCurrentCostPrices refreshes that chart.
            price.Price = 3m;
            ProductEditorCostPrices.INSTANCE.UpdateCostPricesByDate(Day, Chart(1));
            Thread.Sleep(200);
            Application.DoEvents();
            Assert.Equal(2.40m, Cost(tomatoes, Day));
            ProductEditorCostPrices.INSTANCE.UpdateCurrentCostPrices(new[] { Chart(1).Id });
            Assert.Equal(2.60m, Cost(tomatoes, new DateTime(2030, 1, 1)));
            ProductEditorCostPrices.INSTANCE.UpdateCostPricesByDate(Day, Chart(1));
            WaitFor(() => Cost(tomatoes, Day) == 2.60m);
            // Restores the fixture price so other tests still see 2.40.
            price.Price = 2.40m;

            ChildWindowsHelper.Instance.GetManager<ChildWindowsProductManager>().CloseAll();
            ProductEditorCostPrices.INSTANCE.UpdateCurrentCostPrices();
            Assert.Equal(1.24m, Cost(Salad, Day));
        }

        [Fact]
        public void AFailedCostPriceCallShowsTheErrorAndIsAskedAgain()
        {
            new Control().CreateControl();
            // A chart whose new id matches nothing in the store makes the cost call fail; each
            // failure must show a dialog, and the second one proves the failure was not cached.
            var broken = new AssemblyChart { Id = Guid.NewGuid() };
            var shown = 0;
            Ui.WithDialogs(() =>
            {
                ProductEditorCostPrices.INSTANCE.UpdateCostPricesByDate(Day, broken);
                WaitFor(() => shown == 1);
                ProductEditorCostPrices.INSTANCE.UpdateCostPricesByDate(Day, broken);
                WaitFor(() => shown == 2);
            }, f => { shown++; Ui.Press("OK")(f); }, f => { shown++; Ui.Press("OK")(f); });
        }

        [Fact]
        public void SharedCostPricesTellTheirListeners()
        {
            var heard = 0;
            // Adds up the dictionary sizes, so only the update made while subscribed counts toward
            // the expected 5.
            CacheDataUpdated<System.Collections.Generic.IDictionary<Product, ProductCostAndOutput>> listener = prices => heard += prices.Count;
            ProductEditorCostPrices.INSTANCE.SubcribeOnUpdate(listener);
            ProductEditorCostPrices.INSTANCE.UpdateCurrentCostPrices();
            ProductEditorCostPrices.INSTANCE.UnSubcribeOnUpdate(listener);
            ProductEditorCostPrices.INSTANCE.UpdateCurrentCostPrices();
            Assert.Equal(5, heard);
        }
    }
}
