/*
 * Tests the product editor's barcode page. It covers loading barcodes with their containers, the
 * add dialog's checks, deleting by button, Delete key or context menu, generating EAN-13 codes,
 * validating grid edits, taking codes from a reader, and following the measure units page. Each
 * test signs in, shows a fresh page in its own form, and counts OnChanged events in changes. Load
 * finds the product by its local name and keeps the model so a test can change it. Barcodes
 * renders GetData as 'barcode=container;...', where a null container prints as an empty name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Brarovo.Data;
using Brarovo.Framework.Common.Barcodes;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.Input.Processors.Services.Keyboard;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.NomenclatureManagement;
using Xunit;
using Container = Brarovo.Data.Container;

namespace Brarovo.Tests
{
    public class ProductEditorBarcodeTests : IDisposable
    {
        private readonly ProductEditorBarcode page = new ProductEditorBarcode();
        private readonly Form form;
        private readonly BrarovoGridView view;
        private ProductDataModel model;
        private int changes;

        public ProductEditorBarcodeTests()
        {
            Ui.SignIn();
            form = Ui.Show(page);
            view = Ui.Field<BrarovoGridView>(page, "gridViewBarcode");
            page.OnChanged += () => changes++;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private static Product Product(string name)
        {
            // Single throws unless exactly one undeleted product has the name.
            return EntityManager.INSTANCE.GetAllNotDeleted<Product>(p => p.NameLocal == name).Single();
        }

        private void Load(string name)
        {
            page.SetData(model = new ProductDataModel(Product(name)));
        }

        private string Barcodes()
        {
            // A null GetData result renders as an empty string.
            return string.Join(";", page.GetData()?.Values.Select(b => b.Barcode + "=" + b.Container?.Name) ?? new string[0]);
        }

        private GridColumn Column(string name)
        {
            return Ui.Field<GridColumn>(page, name);
        }

        /// <summary>
        /// Puts the value into the cell's open editor without closing it, so the caller decides
        /// whether to close, hide or update.
        /// </summary>
        private void Edit(int row, string column, string value)
        {
            view.FocusedRowHandle = row;
            view.FocusedColumn = Column(column);
            view.ShowEditor();
            view.ActiveEditor.EditValue = value;
        }

        [Fact]
        public void ShowsBarcodesWithContainersAndOffersMainUnitFirstWithoutDeleted()
        {
            Load("Tomatoes");
            // The main unit barcode has no container. The container list offers the main unit 'kg'
            // first, then the box.
            Assert.Equal("4601234567893=;2100101015007=Box 1.5 kg", Barcodes());
            Assert.Equal(new[] { "kg", "Box 1.5 kg" }, Ui.Field<RepositoryItemComboBox>(page, "repositoryItemContainer").Items.Select(c => c.ToString()));
            Assert.True(Ui.Field<SimpleButton>(page, "buttonDelete").Enabled);
            Load("Greek salad");
            // For Greek salad, GetData gives null rather than an empty set.
            Assert.Null(page.GetData());
        }

        [Fact]
        public void AddDialogRefusesBadBarcodesAndAddsAValidOne()
        {
            Load("Tomatoes");
            // Each answer first checks that blank input disables Add, then enters the text, picks
            // a container by index and clicks Add.
            Action<Form> type(string text, int container = 0) => dialog =>
            {
                var box = Ui.Field<BrarovoTextEdit>(dialog, "textEditBarcode");
                var add = Ui.All<Button>(dialog).First(b => b.Text == "Add");
                box.Text = "   ";
                Assert.False(add.Enabled);
                box.Text = text;
                Ui.Field<ComboBoxEdit>(dialog, "comboBoxContainer").SelectedIndex = container;
                add.PerformClick();
            };
            // Three codes are refused, each at an error message answered with OK: one whose
            // message names Cucumbers, one already in the list, and one containing a tab. Then a
            // code with surrounding spaces is added, trimmed, on the box container.
            Ui.WithDialogs(() => Ui.Field<SimpleButton>(page, "buttonAdd").PerformClick(),
                type("4605550001116"), Ui.Press("OK", "Cucumbers"),
                type("2100101015007"), Ui.Press("OK", "already in the list"),
                type("46055\t5"), Ui.Press("OK", "line breaks"),
                type(" 4609999999993 ", 1));
            Assert.Equal("4601234567893=;2100101015007=Box 1.5 kg;4609999999993=Box 1.5 kg", Barcodes());
            // Only the successful add counts as a change.
            Assert.Equal(1, changes);
        }

        [Fact]
        public void DeletesTheFocusedBarcodeAfterYesByButtonKeyOrMenu()
        {
            Load("Mineral water");
            view.FocusedRowHandle = 0;
            // Answering No keeps both barcodes. Answering Yes deletes the focused first row,
            // leaving only the pack code.
            Ui.WithDialogs(() => Ui.Field<SimpleButton>(page, "buttonDelete").PerformClick(), Ui.Press("No", "Delete the selected barcode?"));
            Assert.Equal(2, page.GetData().Count);
            Ui.WithDialogs(() => Ui.Field<SimpleButton>(page, "buttonDelete").PerformClick(), Ui.Press("Yes"));
            Assert.Equal("2200202000060=Pack of 6", Barcodes());
            var grid = Ui.Field<BrarovoGrid>(page, "brarovoGridBarcode");
            Load("Tomatoes");
            // The Delete key path and the context menu path each remove one Tomatoes barcode after
            // Yes. That leaves none, so GetData is null again.
            Ui.WithDialogs(() => Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete)), Ui.Press("Yes"));
            Ui.Call(grid.ContextMenuStrip, "OnOpening", new CancelEventArgs());
            Ui.WithDialogs(() => grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Delete").PerformClick(), Ui.Press("Yes"));
            Assert.Null(page.GetData());
            // Three changes, one per confirmed deletion. The No answer adds none.
            Assert.Equal(3, changes);
        }

        [Fact]
        public void GeneratesEan13ForTheRowAndForAllRowsStoppingAtTheFirstFailure()
        {
            Load("Mineral water");
            Edit(0, "columnGenerate", null);
            // Generating row 0 of Mineral water gives 2, piece prefix 2, article 00202, amount
            // 00001 and check digit 5, that is 2200202000015.
            Ui.All<Button>(view.ActiveEditor).First().PerformClick();
            Assert.Equal("00202", model.Num);
            Assert.Equal("2200202000015=;2200202000060=Pack of 6", Barcodes());
            // Regenerating the pack with a count of 12 replaces its code: amount 00012 gives check
            // digit 1, that is 2200202000121.
            page.RegenerateBarcode(new Container { Id = model.Containers[0].Id, Name = "Pack of 12", Count = 12 });
            Assert.Equal("2200202000015=;2200202000121=Pack of 12", Barcodes());
            Assert.Equal(2, changes);

            Load("Tomatoes");
            // The box count 120.5 cannot fit the five-digit amount field. Generating all rows
            // renews the main unit row, then stops at the box with the 'at most 99.999' message,
            // and the box keeps its old code.
            model.Containers[0] = new Container { Id = model.Containers[0].Id, Name = "Box 1.5 kg", Count = 120.5m };
            page.SetData(model);
            var all = Ui.Field<BrarovoGrid>(page, "brarovoGridBarcode").ContextMenuItems.Single();
            Ui.WithDialogs(() => all.PerformClick(), Ui.Press("OK", "at most 99.999"));
            Assert.Equal("2200101000017=;2100101015007=Box 1.5 kg", Barcodes());
            // An article number of '1x' fails on the first row, so no barcode changes and the
            // count stays at 3.
            model.Num = "1x";
            Ui.WithDialogs(() => all.PerformClick(), Ui.Press("OK", "\"1x\""));
            Assert.Equal(3, changes);
        }

        [Fact]
        public void EditsInTheGridAreValidatedAndNewRowsTakeTheMainUnit()
        {
            Load("Tomatoes");
            // Re-entering the row's own code closes the editor. A code held by another row keeps
            // the editor open with 'already in the list'.
            Edit(0, "columnBarcode", "4601234567893");
            Assert.True(view.CloseEditor());
            Edit(0, "columnBarcode", "2100101015007");
            Assert.False(view.CloseEditor());
            Assert.Contains("already in the list", view.ActiveEditor.ErrorText);
            view.HideEditor();
            Edit(GridControl.NewItemRowHandle, "columnBarcode", "");
            // A new row starts with the empty main unit container.
            Assert.True(((Container)Ui.Call(view.GetRow(GridControl.NewItemRowHandle), "get_Container")).IsEmptyContainer);
            view.HideEditor();
            // An empty barcode fails the row update with 'The barcode is not specified.' and keeps
            // focus on the new-item row.
            Assert.False(view.UpdateCurrentRow());
            Assert.Equal("The barcode is not specified.", view.GetColumnError(Column("columnBarcode")));
            Assert.Equal(GridControl.NewItemRowHandle, view.FocusedRowHandle);
            // A valid code then commits the new row with the main unit, and the page reports one
            // change in all.
            Edit(GridControl.NewItemRowHandle, "columnBarcode", "4609999999993");
            Assert.True(view.UpdateCurrentRow());
            Assert.Equal("4601234567893=;2100101015007=Box 1.5 kg;4609999999993=", Barcodes());
            Assert.Equal(1, changes);
        }

        [Fact]
        public void ScannedBarcodeFillsOnlyAnOpenBarcodeCellAndHoldIsBlockedOnItsColumn()
        {
            Load("Tomatoes");
            view.FocusedColumn = Column("columnContainer");
            // With the container column focused, hold blocking is off and a scanned '111' changes
            // nothing.
            Assert.False(KeyboardInputService.Instance.BlockOnHold);
            page.UpdateBarcodeFromReader("111");
            Edit(1, "columnBarcode", "2100101015007");
            // An open barcode editor turns blocking on and takes the scanned value into the
            // editor.
            Assert.True(KeyboardInputService.Instance.BlockOnHold);
            page.UpdateBarcodeFromReader("4601111111116");
            Assert.Equal("4601111111116", view.ActiveEditor.EditValue);
            view.CloseEditor();
            view.FocusedColumn = Column("columnContainer");
            // Moving focus to another column turns blocking off again, and '222' is ignored.
            Assert.False(KeyboardInputService.Instance.BlockOnHold);
            page.UpdateBarcodeFromReader("222");
            Assert.Equal("4601234567893=;4601111111116=Box 1.5 kg", Barcodes());
            Ui.Field<GridControl>(page, "brarovoGridBarcode").Focus();
            view.FocusedColumn = Column("columnBarcode");
            // Focusing the barcode column turns blocking on even with no editor open. Closing the
            // form turns it off.
            Assert.True(KeyboardInputService.Instance.BlockOnHold);
            form.Close();
            Assert.False(KeyboardInputService.Instance.BlockOnHold);
        }

        [Fact]
        public void FollowsTheChangesOfTheMeasureUnitsPage()
        {
            using (var editor = new ProductEditorForm(Product("Tomatoes")))
            {
                editor.Show();
                var units = editor.MeasureUnitsPage;
                var unitsView = Ui.Field<BrarovoGridView>(units, "gridViewContainers");
                unitsView.FocusedRowHandle = 0;
                unitsView.FocusedColumn = unitsView.Columns[1];
                unitsView.ShowEditor();
                // Changing the box count to 2 on the units page updates the barcode page's
                // container at once, while the stored product keeps 1.5.
                unitsView.ActiveEditor.EditValue = "2";
                Assert.True(unitsView.UpdateCurrentRow());
                var data = editor.BarcodePage.GetData();
                Assert.Equal(2m, data["2100101015007"].Container.Count);
                Assert.Equal(1.5m, Product("Tomatoes").Containers[0].Count);
                Assert.Null(data["4601234567893"].Container);
                var grid = Ui.Field<BrarovoGrid>(units, "gridContainers");
                Ui.Call(grid.ContextMenuStrip, "OnOpening", new CancelEventArgs());
                // Deleting the box on the units page also removes its barcode, leaving only the
                // main unit code.
                grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Delete").PerformClick();
                Assert.Equal(new[] { "4601234567893" }, editor.BarcodePage.GetData().Keys);
                units.checkEditBalanceForSell.Checked = true;
                editor.Close();
                // After the form is closed with the sell-balance box ticked, the editor's Barcodes
                // is null.
                Assert.Null(editor.Barcodes);
            }
        }

        [Fact]
        public void Ean13BarcodesHoldPrefixArticleAmountAndCheckDigit()
        {
            // The layout is 2, then the prefix, the five-digit article, a five-digit amount and
            // the EAN-13 check digit. For the piece code, 6 pieces give 00006. For the weight
            // code, 1.5 gives 01500, and the weighted digit sum 23 gives check digit 7.
            Assert.Equal("2200202000060", BarcodeEan13.CreatePieceBarcodeForProduct(2, "00202", 6).BarcodeString);
            Assert.Equal("2100101015007", BarcodeEan13.CreateWeightBarcodeForProduct(1, "00101", 1.5m).BarcodeString);
            // An article of four digits is rejected, and so is an amount of 100000, which needs
            // six digits.
            Assert.ThrowsAny<ArgumentException>(() => BarcodeEan13.CreatePieceBarcodeForProduct(2, "1234", 1));
            Assert.ThrowsAny<ArgumentException>(() => BarcodeEan13.CreatePieceBarcodeForProduct(2, "12345", 100000));
        }
    }
}
