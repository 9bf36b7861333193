/*
 * Edits the list of barcodes attached to one product, each bound to a container (packaging unit),
 * in a grid backed by a BindingList of private Record rows. SetData loads a product model's
 * barcodes, GetData returns the edited set, and UnloadData clears everything; OnChanged fires
 * after each user edit. The container combo is rebuilt from the product's main unit plus its
 * non-deleted containers, on load and whenever a subscribed measure-units tab reports a change.
 * Barcodes can be typed, scanned into the open editor, added through a dialog, or generated as
 * EAN-13 codes from the product article and container count, and every new value passes the same
 * local and global duplicate checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Brarovo.Data;
using Brarovo.Framework;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Barcodes;
using Brarovo.Framework.UI.Common;
using Brarovo.Input.Processors;
using Brarovo.Input.Processors.Services.Keyboard;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.NomenclatureManagement.Properties;
using Container = Brarovo.Data.Container;

namespace Brarovo.UI.NomenclatureManagement
{
    public partial class ProductEditorBarcode : XtraUserControl
    {
        /// <summary>
        /// One grid row; the barcode may be empty while a new row is being typed, and GetData skips
        /// such rows.
        /// </summary>
        private sealed class Record
        {
            private string barcode;

            public Record()
            {
            }

            public Record( string barcode, Container container )
            {
                this.barcode = barcode;
                Container = container;
            }

            public bool IsEmpty
            {
                get { return string.IsNullOrEmpty( barcode ); }
            }

            public string Barcode
            {
                get
                {
                    return barcode;
                }
                set
                {
                    barcode = value;
                }
            }

            public Container Container { get; set; }
        }

        public delegate void ChangedEvent();

        /// <summary>
        /// Raised after a delete, an add, a generated barcode or a committed row edit; loading data
        /// or rebuilding containers does not raise it.
        /// </summary>
        public event ChangedEvent OnChanged;

        private readonly ToolStripMenuItem itemGenerateAll = new ToolStripMenuItem( Properties.Resources.BarcodeGenerateAll );

        private ProductDataModel productModel;

        private readonly BindingList<Record> records = new BindingList<Record>();

        /// <summary>
        /// Tabs whose TabChangedEvent this control has subscribed to, kept so
        /// UnsubscribeFromTabsChanges can detach the handler from each of them.
        /// </summary>
        private readonly List<ProductEditorTab> tabsToListen = new List<ProductEditorTab>();

        /// <summary>
        /// Main-unit container from the previous UpdateData call, used to recognize records still
        /// bound to an old main unit after that unit changes.
        /// </summary>
        private Container LastMainUnitContainer { get; set; }

        public bool IsEditorFocused => gridViewBarcode.IsEditorFocused;

        public ProductEditorBarcode()
        {
            InitializeComponent();

            // The grid edits the records list directly, so adding to or removing from it shows up
            // after RefreshDataSource.
            brarovoGridBarcode.DataSource = records;

            itemGenerateAll.Click += itemGenerateAll_Click;

            brarovoGridBarcode.ContextMenuItems.Add( itemGenerateAll );

            InitBlockOnHoldHandlers();

            UpdateView();
        }

        private void InitBlockOnHoldHandlers()
        {
            // The keyboard service's BlockOnHold flag is true only while the grid has focus on the
            // barcode column, and it is cleared as soon as the grid loses focus.
            gridViewBarcode.LostFocus += ( sender, args ) =>
            {
                KeyboardInputService.Instance.BlockOnHold = false;
            };
            gridViewBarcode.GotFocus +=
                ( sender, args ) => KeyboardInputService.Instance.BlockOnHold = gridViewBarcode.FocusedColumn == columnBarcode;
            gridViewBarcode.FocusedColumnChanged += ( sender, args ) =>
                KeyboardInputService.Instance.BlockOnHold = args.FocusedColumn == columnBarcode;
        }

        public bool SetData( ProductDataModel model )
        {
            productModel = model;

            records.Clear();
            // Each dictionary key is the barcode text and its value supplies the container; a null
            // Barcodes collection leaves the list empty.
            productModel.Barcodes?.ForEach( pair => records.Add( new Record( pair.Key, pair.Value.Container ) ) );

            // Passing false keeps the loaded records and rebinds their containers to the current
            // container instances instead of clearing them.
            UpdateData( model.Containers, false );
            brarovoGridBarcode.RefreshDataSource();
            return true;
        }

        /// <summary>
        /// Returns null rather than an empty dictionary when no record has a barcode, and stores
        /// the empty container as null.
        /// </summary>
        public Dictionary<string, BarcodeContainer> GetData()
        {
            var barcodes = new Dictionary<string, BarcodeContainer>();
            foreach( var record in records )
            {
                if( !record.IsEmpty )
                {
                    // Dictionary.Add needs each barcode to be distinct; the editor and row
                    // validation reject duplicates before they reach the list.
                    barcodes.Add( record.Barcode, new BarcodeContainer( record.Barcode ) { Container = record.Container.IsEmptyContainer ? null : record.Container } );
                }
            }
            if( barcodes.Count == 0 )
            {
                barcodes = null;
            }
            return barcodes;
        }

        internal void UnloadData()
        {
            repositoryItemContainer.Items.Clear();
            records.Clear();
            brarovoGridBarcode.RefreshDataSource();
            productModel = null;
        }

        internal void SubscribeToTabChanges( ProductEditorTab tab )
        {
            tab.TabChangedEvent += TabChangedHandler;
            tabsToListen.Add( tab );
        }

        internal void UnsubscribeFromTabsChanges()
        {
            tabsToListen.ForEach( tab => tab.TabChangedEvent -= TabChangedHandler );
        }

        /// <summary>
        /// A scanned value is written only into an open barcode-cell editor; in every other state
        /// it is ignored.
        /// </summary>
        public void UpdateBarcodeFromReader( string barcode )
        {
            if( gridViewBarcode.IsEditorFocused && gridViewBarcode.FocusedColumn == columnBarcode )
            {
                gridViewBarcode.ActiveEditor.EditValue = barcode;
            }
        }

        private void Changed()
        {
            OnChanged?.Invoke();
        }

        /// <summary>
        /// Works on the focused row, and the row is removed only after the user confirms.
        /// </summary>
        private void DeleteRow()
        {
            var row = gridViewBarcode.GetFocusedRow<Record>();
            if( row != null )
            {
                var dialogResult = GuiUtil.ShowConfirmationDialog( this, Properties.Resources.DeleteBarcodeConfirmatiionMessage,
                    Common.Properties.Resources.DeleteActionCaption, Common.Properties.Resources.YesButtonCaption );

                if( dialogResult == DialogResult.Yes )
                {
                    records.Remove( row );
                    brarovoGridBarcode.RefreshDataSource();
                    Changed();
                }
            }
        }

        private void UpdateData( ICollection<Container> containers, bool toReset )
        {
            // The main unit's own container always comes first in the list, so the first combo
            // item and the default for new rows is the main unit.
            var mainContainer = Brarovo.Data.Container.GetMeasureUnitContainer( productModel.MainUnit );
            // Union drops a duplicate if the main container also appears among the containers.
            var nonDeletedContainers = mainContainer.AsSequence().Union( containers.Where( c => !c.Deleted ) ).ToArray();

            repositoryItemContainer.Items.Clear();
            repositoryItemContainer.Items.AddRange( nonDeletedContainers );

            // A reset discards every barcode; otherwise existing records are remapped to the new
            // container objects.
            if( toReset )
            {
                records.Clear();
                brarovoGridBarcode.RefreshDataSource();
            }
            else
            {
                try
                {
                    // The begin and end update calls bracket the batch so the grid redraws once,
                    // and the finally block ends the update even if remapping throws.
                    gridViewBarcode.BeginDataUpdate();
                    foreach( var record in records )
                    {
                        // A record with no container, or one still on the previous main container,
                        // moves to the new main container; after a main-unit change from A to B,
                        // records on A end up on B.
                        if( record.Container == null || record.Container == LastMainUnitContainer )
                        {
                            record.Container = mainContainer;
                        }
                        else
                        {
                            // The match is by Id against all passed containers, including deleted
                            // ones, so the record receives the fresh object with current values.
                            var innerContainer = containers.FirstOrDefault( c => c.Id == record.Container.Id );
                            if( innerContainer != null )
                            {
                                record.Container = innerContainer;
                            }
                        }
                    }
                    // Drops records whose container is no longer offered, for example one that has
                    // since been marked deleted.
                    records.RemoveAll( rec => !nonDeletedContainers.Contains( rec.Container ) );
                }
                finally
                {
                    gridViewBarcode.EndDataUpdate();
                }
            }
            // Saved last so the next call can tell which records belonged to this main unit.
            LastMainUnitContainer = mainContainer;
        }

        private void UpdateView()
        {
            buttonDelete.Enabled = gridViewBarcode.SelectedRowsCount > 0;
        }

        private void TabChangedHandler(ProductEditorTab page)
        {
            // Only changes on the measure-units tab affect barcodes; other tabs and unchanged
            // pages are ignored.
            if( page is ProductEditorMeasureUnits containersPage && page.IsChanged )
            {
                UpdateData( containersPage );
            }
        }

        private void UpdateData( ProductEditorMeasureUnits containersPage )
        {
            // When the balance-for-sale box on that tab is checked, the barcode list is cleared
            // instead of remapped.
            UpdateData( containersPage.CurrentContainers, containersPage.checkEditBalanceForSell.Checked );
        }

        private bool ValidateRecord( Record record, out string errorMessage )
        {
            return ValidateBarcodeInternal( record.Barcode, out errorMessage, record );
        }

        private bool ValidateBarcode( string barcode, out string errorMessage )
        {
            return ValidateBarcodeInternal(barcode, out errorMessage, null);
        }

        /// <summary>
        /// Checks run in order: blank or whitespace-only, CR, LF or tab characters, a duplicate
        /// within this product, then a barcode owned by another product. A null currentRecord makes
        /// every existing row count as a duplicate, which is how brand-new values are checked.
        /// </summary>
        private bool ValidateBarcodeInternal( string barcode, out string errorMessage, Record currentRecord )
        {
            if( barcode == null || barcode.Trim().Length == 0 )
            {
                errorMessage = Properties.Resources.BarcodeValueIsNotSpecified;
                return false;
            }
            if( barcode.Contains( '\r' ) || barcode.Contains( '\n' ) || barcode.Contains( '\t' ) )
            {
                errorMessage = Properties.Resources.BarcodeContainsInvalidChars;
                return false;
            }
            // The comparison is exact and untrimmed, so " 123" and "123" count as different
            // barcodes.
            if( records.Any( rec => rec.Barcode == barcode && rec != currentRecord ) )
            {
                errorMessage = string.Format( Properties.Resources.BarcodeLocalDuplicationError, barcode );
                return false;
            }
            var productContainerPair = Product.GetProductContainerByBarcode( barcode );
            if( productContainerPair != null )
            {
                var product = productContainerPair.Value.First;
                // A barcode already stored for this same product passes, so saved codes can be
                // validated again.
                if( product.Id != productModel.Id ) // Если barcode пренадлежит другому товару - выдаём ошибку
                {
                    errorMessage = string.Format( Properties.Resources.BarcodeGlobalDuplicationError, barcode, product );
                    return false;
                }
            }
            errorMessage = null;
            return true;
        }

        /// <summary> Проверить на правильность ввода артикула товара. Правильно, если артикул состоит не более чем из 5 цифр (короткий дополняется слева нулями)</summary>
        private bool CheckAndFormatArticleByRules( ProductDataModel model )
        {
            // Mutates the model: an article of "42" becomes "00042", while "123456" or "12a" is
            // rejected unchanged.
            var article = model.Num;
            if( string.IsNullOrEmpty( article ) || article.Length > 5 || article.Any( ch => !char.IsDigit( ch ) ) )
            { 
                return false;
            }
            if( article.Length < 5 )
            {
                article = article.PadLeft( 5, '0' ); // padding left 
                model.Num = article;
            }
            return true;
        }

        /// <summary>
        /// Returns false after showing an error, which lets the generate-all loop stop at the first
        /// failure.
        /// </summary>
        private bool GenerateBarcodeForRecord( Record record, ProductDataModel model )
        {
            if( record == null )
            {
                GuiUtil.ShowErrorMessage( this, Properties.Resources.ContainerValueIsNotSpecified, Common.Properties.Resources.ErrorMessageCaption );
                return false;
            }
            if( CheckAndFormatArticleByRules( model )) 
            {
                var article = model.Num;

                var pieceAmount = record.Container.Count;
                // A fractional container count selects a weight barcode; for example 0.5 is weight
                // with a maximum of 99.999, and 6 is piece with the piece maximum from
                // BarcodeEan13.
                var isWeight = pieceAmount != Math.Round( pieceAmount );

                var amountMax = isWeight ? 99.999m : BarcodeEan13.ProductPieceAmountMax;
                if( pieceAmount > decimal.Zero && pieceAmount <= amountMax )
                {
                    var barcodeInstance = isWeight
                        ? BarcodeEan13.CreateWeightBarcodeForProduct( CafeSetup.INSTANCE.PrefixBarcodeWeightGoods % 10, article, pieceAmount )
                        : BarcodeEan13.CreatePieceBarcodeForProduct( CafeSetup.INSTANCE.PrefixBarcodePieceGoods % 10, article, (int) pieceAmount );

                    // If the generated code equals the current one, nothing changes and the call
                    // still succeeds.
                    if( record.Barcode != barcodeInstance.BarcodeString )
                    {
                        string errorMessage;
                        // The new code is checked as a brand-new value, so it fails if another row
                        // or another product already holds it.
                        if( !ValidateBarcode( barcodeInstance.BarcodeString, out errorMessage ) )
                        {
                            GuiUtil.ShowErrorMessage( this, errorMessage, Common.Properties.Resources.ErrorMessageCaption );
                            return false;
                        }
                        record.Barcode = barcodeInstance.BarcodeString;
                        brarovoGridBarcode.RefreshDataSource();
                        Changed();
                    }

                    return true;
                }

                GuiUtil.ShowErrorMessage( this,
                    string.Format( Properties.Resources.ProductEditorMainWrongAmountCount, record.Container.Name, decimal.Zero, amountMax ) );
            }

            else
            {
                GuiUtil.ShowErrorMessage( this, string.Format( 
                    Properties.Resources.ProductEditorMainWrongNomenclatureCodeErrorMessage, productModel.Num ) );
            }
            return false;
        }
        
        public void RegenerateBarcode( Container container )
        {
            // Only the first record bound to a container with this Id is regenerated, and it takes
            // the passed instance so the new count is used.
            var rec = records.FirstOrDefault( rec1 => rec1.Container.Id == container.Id );
            if( rec == null )
            {
                return;
            }
            rec.Container = container;
            GenerateBarcodeForRecord( rec, productModel );
        }

        private void buttonAdd_Click( object sender, EventArgs e )
        {
            using( var form = new ProductEditorBarcodeAddDialog( repositoryItemContainer.Items ) )
            {
                // The dialog reopens after each invalid entry, keeping the user in the loop until
                // a valid barcode is added or the dialog is cancelled.
                while( form.ShowDialog() == DialogResult.OK )
                {
                    string errorMessage;
                    if( ValidateBarcode( form.Barcode, out errorMessage ) )
                    {
                        records.Add( new Record( form.Barcode, form.Container ) );
                        brarovoGridBarcode.RefreshDataSource();
                        Changed();
                        break;
                    }
                    GuiUtil.ShowErrorMessage( this, errorMessage, Common.Properties.Resources.ErrorMessageCaption );
                }
            }
        }

        private void buttonDelete_Click( object sender, EventArgs e )
        {
            DeleteRow();
        }

        private void brarovoGridBarcode_ProcessGridKey( object sender, KeyEventArgs e )
        {
            // Delete removes the row only when no cell editor is open, so inside an editor the key
            // still edits text.
            if( e.KeyCode == Keys.Delete && !gridViewBarcode.IsEditorFocused )
            {
                DeleteRow();
            }
        }

        private void itemGenerateAll_Click( object sender, EventArgs e )
        {
            // Records are processed in list order; those before a failure keep their new barcodes.
            foreach( var record in records )
            {
                if( !GenerateBarcodeForRecord( record, productModel ) )
                {
                    break;
                }
            }
        }

        private void brarovoGridBarcode_ContextAction( object sender, ContextMenuActionArgs arg )
        {
            if( arg.Action == ActionType.Delete )
            {
                DeleteRow();
            }
        }

        private void generateBarcode_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e )
        {
            var record = gridViewBarcode.GetFocusedRow<Record>();
            GenerateBarcodeForRecord( record, productModel );
        }

        private void gridViewBarcode_FocusedDataRecordChanged( object sender, FocusedDataRecordChangedEventArgs e )
        {
            UpdateView();
        }

        /// <summary>
        /// New grid rows start on the first combo item, the main-unit container.
        /// </summary>
        private void gridViewBarcode_InitNewRow( object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e )
        {
            var record = (Record) gridViewBarcode.GetRow( e.RowHandle );
            if( record != null && repositoryItemContainer.Items.Count > 0 )
            {
                record.Container = (Container) repositoryItemContainer.Items[ 0 ];
            }
        }

        private void gridViewBarcode_ValidatingEditor( object sender,
            DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e )
        {
            // Passing the focused record lets the row keep its own value without counting as a
            // duplicate; a null value converts to an empty string and is reported as not
            // specified.
            if( gridViewBarcode.FocusedColumn == columnBarcode )
            {
                var record = gridViewBarcode.GetFocusedRow<Record>();
                string errorMessage;
                if( ValidateBarcodeInternal( Convert.ToString( e.Value ), out errorMessage, record ) )
                {
                    e.Valid = true;
                    return;
                }
                e.ErrorText = errorMessage;
                e.Valid = false;
                return;
            }
            e.Valid = true;
        }

        private void gridViewBarcode_ValidateRow( object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e )
        {
            var record = (Record) e.Row;
            string errorMessage;
            if( ValidateRecord( record, out errorMessage ) )
            {
                e.Valid = true;
                return;
            }
            e.Valid = false;
            // Row-level failures are shown on the barcode column, the only value checked here.
            gridViewBarcode.SetColumnError( columnBarcode, errorMessage );
        }

        private void ProductEditorBarcode_Leave( object sender, EventArgs e )
        {
            // Closing the editor first leaves an unvalidated value out of the row, and when the
            // view then reports its default state, any pending row update is cancelled.
            if( gridViewBarcode.IsEditing )
            {
                gridViewBarcode.HideEditor();
            }
            if( gridViewBarcode.IsDefaultState )
            {
                gridViewBarcode.CancelUpdateCurrentRow();
            }
        }

        private void gridViewBarcode_InvalidRowException( object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e )
        {
            // Suppresses the grid's default error handling and returns focus to the barcode column
            // so the user can correct the value shown there.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            gridViewBarcode.FocusedColumn = columnBarcode;
        }

        private void gridViewBarcode_RowUpdated( object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e )
        {
            Changed();
        }
    }
}
