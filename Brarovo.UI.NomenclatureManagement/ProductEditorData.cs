/*
 * Holds the editing state of one product: its data model, its assembly charts and chart records,
 * its supplier information, and the single chart record currently being edited. Assembly charts,
 * chart records and supplier price lists are loaded through the DataController or the repositories
 * on first read and kept until a Reset method clears them. Supplier info records are rebuilt on
 * every read. Callers must pair BeginEditChartRecord with EndEditChartRecord, because only one
 * record can be under edit at a time. The events tell listeners when chart items or chart records
 * change, or when a chart is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.Localization;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.NomenclatureManagement.Properties;
using System.Text;
using log4net;
using Brarovo.UI.NomenclatureManagement.Managers;
using Brarovo.UI.Common.Controls.ChildWindow;

namespace Brarovo.UI.NomenclatureManagement
{
  public class ProductEditorData : IAssemblyChartEditData
  {
    private static readonly ILog Log = LogFactory.Instance.GetLogger(typeof(ProductEditorData));
    public static readonly int LENGTH_OF_SIMILAR_PRODUCT_NAME = 18;

    private readonly ProductDataModel productData;
    private Product product;
    private readonly Product baseProduct;
    private bool isNewProduct;
    private IDictionary<Brarovo.Data.AssemblyChart, AssemblyChartVersionWarning> assemblyCharts;
    private List<AssemblyChartRecord> assemblyChartRecords;
    private readonly List<AssemblyChartItem> assemblyChartItems;
    private List<SupplierInfoTreeRecord> supplierInfoRecords;
    private List<SupplierPriceList> prices;
    private AssemblyChartRecord editingChartRecord;
    private readonly DataController controller;
    private string prevAssemblyChartRecordsInfo = string.Empty;

    internal class ProductRelatedData
    {
      public readonly List<AssemblyChartRecord> AssemblyChartRecords;
      public readonly List<SupplierInfoTreeRecord> SupplierInfoRecords;

      public ProductRelatedData(List<AssemblyChartRecord> assemblyChartRecords, List<SupplierInfoTreeRecord> supplierInfoRecords)
      {
        AssemblyChartRecords = assemblyChartRecords;
        SupplierInfoRecords = supplierInfoRecords;
      }
    }

    /// <summary>
    /// A product copied from a base product must be new; any other combination throws.
    /// </summary>
    public ProductEditorData(DataController controller, Product editorProduct, Product baseProduct, bool isNew)
    {
      this.controller = controller;
      productData = new ProductDataModel(editorProduct);
      product = editorProduct;
      this.baseProduct = baseProduct;
      isNewProduct = isNew;
      IsGenerateNomenclatureCode = isNew;
      assemblyChartItems = new List<AssemblyChartItem>();
      IsInErrorState = false;
      if (baseProduct != null && !isNew)
      {
        IsInErrorState = true;
        throw new ArgumentException(Resources.ProductEditorDataCopiedProductAlwaysNewErrorMessage);
      }
    }

    /// <summary>
    /// Reads from the data model rather than from the product field.
    /// </summary>
    public Product Product
    {
      get { return productData.Product; }
    }

    public ProductDataModel ProductData
    {
      get { return productData; }
    }

    public bool IsNewProduct
    {
      get { return isNewProduct; }
      internal set { isNewProduct = value; }
    }

    public bool IsGenerateNomenclatureCode
    {
      get;
      internal set;
    }

    public IDictionary<Brarovo.Data.AssemblyChart, AssemblyChartVersionWarning> AssemblyCharts
    {
      // Loaded from the controller on first read and kept until ResetAssemblyCharts clears it.
      get { return assemblyCharts ?? (assemblyCharts = controller.GetProductAssemblyCharts(this)); }
    }

    /// <summary>
    /// Reloads the records from the controller whenever the list is null or empty. It builds a
    /// debug line describing the product and the records before and after any reload.
    /// </summary>
    public List<AssemblyChartRecord> AssemblyChartRecords
    {
      get
      {
        StringBuilder info = new StringBuilder();
        if (Product != null)
          info.AppendFormat("Product: {0} {1};", Product.NameLocal, Product.Id);
        else
          info.Append("Product: null;");

        if (assemblyChartRecords == null)
        {
          info.Append("assemblyChartRecords = null;");
        }
        else
        {
          info.AppendFormat("assemblyChartRecords ({0}):", assemblyChartRecords.Count);
          foreach (AssemblyChartRecord record in assemblyChartRecords)
            info.AppendFormat(" {0} - {1};", record.From, record.To);
        }

        if (assemblyChartRecords == null || !assemblyChartRecords.Any())
        {
          assemblyChartRecords = controller.FormAssemblyChartRecords(AssemblyCharts);
          if (assemblyChartRecords == null)
          {
            info.Append(" controllerAssemblyChartRecords = null;");
          }
          else
          {
            info.AppendFormat(" controllerAssemblyChartRecords ({0}):", assemblyChartRecords.Count);
            foreach (AssemblyChartRecord record in assemblyChartRecords)
              info.AppendFormat(" {0} - {1};", record.From, record.To);
          }
        }

        string currentInfo = info.ToString();
        // The debug line is logged only when it differs from the last one, so repeated reads of
        // unchanged state do not flood the log.
        if (currentInfo != prevAssemblyChartRecordsInfo)
        {
          Log.Debug(currentInfo);
          prevAssemblyChartRecordsInfo = currentInfo;
        }
        // A null result from the controller is returned as a new empty list but is not stored, so
        // the next read asks the controller again.
        return assemblyChartRecords ?? new List<AssemblyChartRecord>();
      }
    }

    public List<SupplierInfoTreeRecord> SupplierInfoRecords
    {
      // Rebuilt on every read and stored in the field, which RelatedData then returns.
      get
      {
        supplierInfoRecords = new List<SupplierInfoTreeRecord>();
        List<User> suppliers = EntityManager.INSTANCE.GetAllNotDeleted<User>(user => user.Supplier)
          .Where(supplier => UserHelper.IsVisible(supplier))
          .ToList();
        // Adds one row for each visible, non-deleted supplier, paired with that supplier's first
        // price list, or with null if it has none.
        suppliers.ForEach(supplier => supplierInfoRecords.Add(
          new SupplierInfoTreeRecord(supplier, SupplierPrices.FirstOrDefault(p => p.Supplier.Equals(supplier)))));

        foreach (SupplierPriceList priceList in SupplierPrices)
        {
          // Then adds one row for each non-deleted item, in any price list, whose native product
          // is this product and whose supplier is visible.
          List<SupplierPriceListItem> items = priceList.AllNotDeletedItems<SupplierPriceListItem>()
            .Where(i => i.NativeProduct.Id == Product.Id && UserHelper.IsVisible(priceList.Supplier))
            .ToList();
          items.ForEach(i => supplierInfoRecords.Add(new SupplierInfoTreeRecord(i, priceList)));
        }
        return supplierInfoRecords;
      }
    }

    public List<SupplierPriceList> SupplierPrices
    {
      get
      {
        // Loaded once, for the date of first access, and not reloaded afterwards.
        return prices ?? (prices = SupplierPriceRepository.Instance.GetAllPrices(controller.EditorControl, DateTime.Now.Date).ToList());
      }
    }

    public AssemblyChartRecord ActiveAssemblyChartRecord
    {
      get
      {
        // Takes the first record whose From..To range includes the current time, bounds inclusive.
        // Returns null when no record covers now.
        return AssemblyChartRecords.FirstOrDefault(chartRecord => chartRecord.From <= DateTime.Now && chartRecord.To >= DateTime.Now);
      }
    }

    public AssemblyChartRecord SelectedForEditAssemblyChartRecord
    {
      get { return editingChartRecord; }
    }

    public List<AssemblyChartItem> CurrentAssemblyChartItems
    {
      get { return assemblyChartItems; }
    }

    public event EventHandler CurrentAssemblyChartItemsChanged;
    public event ACRecordChangedEventHandler AssemblyChartRecordItemsChanged;
    public event EventHandler AssemblyChartSaved;

    internal bool IsInErrorState { get; set; }

    internal MeasureUnit SystemMainUnit { get; set; }

    internal Product BaseProduct
    {
      get { return baseProduct; }
    }

    /// <summary>
    /// The getter hands back the raw fields without loading anything, so either list can be null.
    /// The setter moves both lists into this instance.
    /// </summary>
    internal ProductRelatedData RelatedData
    {
      get { return new ProductRelatedData(assemblyChartRecords, supplierInfoRecords); }
      set
      {
        assemblyChartRecords = value.AssemblyChartRecords;
        supplierInfoRecords = value.SupplierInfoRecords;
      }
    }

    public ICollection<AssemblyChartItem> CopiedItemsOfOriginalEditedChartRecord
    {
      get;
      private set;
    }

    /// <summary>
    /// Throws if another record is already under edit, or if the index is outside the record list.
    /// The record's items are snapshotted with DeepClone, keeping each item's Id, so the original
    /// contents stay available while the record is edited.
    /// </summary>
    public void BeginEditChartRecord(int chartRecordIndex)
    {
      if (SelectedForEditAssemblyChartRecord != null)
        throw new BrarovoException(Resources.ProductEditorDataCanEditOnlyOneACErrorMessage);
      if (chartRecordIndex < 0 || chartRecordIndex >= AssemblyChartRecords.Count)
        throw new ArgumentException();

      editingChartRecord = AssemblyChartRecords[chartRecordIndex];
      CopiedItemsOfOriginalEditedChartRecord = editingChartRecord.Products
        .Select(item => (AssemblyChartItem)item.DeepClone(item.Id))
        .ToArray();
    }

    /// <summary>
    /// Clears both the edited record and its snapshot, which allows the next BeginEditChartRecord
    /// call.
    /// </summary>
    public void EndEditChartRecord()
    {
      editingChartRecord = null;
      CopiedItemsOfOriginalEditedChartRecord = null;
    }

    public void OnAssembleyChartSaved()
    {
      AssemblyChartSaved?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Only affects what RelatedData returns, since the SupplierInfoRecords getter rebuilds the
    /// list anyway.
    /// </summary>
    internal void ResetSupplierInfoRecords()
    {
      supplierInfoRecords = null;
    }

    /// <summary>
    /// The next read of AssemblyCharts reloads from the controller.
    /// </summary>
    internal void ResetAssemblyCharts(bool raiseEvent)
    {
      assemblyCharts = null;
      if (raiseEvent)
        OnCurrentAssemblyChartItemsChanged();
    }

    /// <summary>
    /// The next read of AssemblyChartRecords reloads from the controller. When an event is raised,
    /// it passes null as the changed record.
    /// </summary>
    internal void ResetAssemblyChartRecords(bool raiseEvent)
    {
      assemblyChartRecords = null;
      if (raiseEvent)
        OnAssemblyChartRecordItemsChanged(null);
    }

    internal void OnCurrentAssemblyChartItemsChanged()
    {
      EventHandler handler = CurrentAssemblyChartItemsChanged;
      if (handler != null)
        handler(this, EventArgs.Empty);
    }

    internal void OnAssemblyChartRecordItemsChanged(AssemblyChartRecord changedRecord)
    {
      ACRecordChangedEventHandler handler = AssemblyChartRecordItemsChanged;
      if (handler != null)
        handler(this, new ACRecordChangedEventArgs(changedRecord));
    }
  }
}
