/*
 * Opens one product in a window with two tab pages that share the product data built in the
 * constructor. Both pages load Data.ProductData, and the barcode page subscribes to the
 * measure-units page's tab changes. On close the form keeps the barcodes, then unsubscribes the
 * barcode page and unloads its data.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.ChildWindow;
using Brarovo.UI.NomenclatureManagement.Properties;

namespace Brarovo.UI.NomenclatureManagement
{
  /// <summary>
  /// The product editor window in its plainest form: the product's measure-units page and its
  /// barcode page, which follows the other.
  /// </summary>
  public class ProductEditorForm : XtraForm
  {
    public ProductEditorForm(Product product)
    {
      // Data must exist before the pages are filled below, since both read Data.ProductData.
      Data = new ProductEditorData(new DataController(this), product, null, false);
      Text = product.NameLocal;
      ClientSize = new Size(640, 400);

      var tabs = new XtraTabControl { Dock = DockStyle.Fill };
      tabs.TabPages.Add(CreatePage(Resources.ProductEditorMeasureUnitsCaption, MeasureUnitsPage));
      tabs.TabPages.Add(CreatePage(Resources.ProductEditorBarcodesCaption, BarcodePage));
      Controls.Add(tabs);

      MeasureUnitsPage.SetData(Data.ProductData);
      BarcodePage.SetData(Data.ProductData);
      // Subscribed only after both pages hold their data, and undone in OnFormClosed.
      BarcodePage.SubscribeToTabChanges(MeasureUnitsPage);
      ChildWindowsHelper.Instance.GetManager<ChildWindowsProductManager>().Register(this);
    }

    public ProductEditorData Data { get; private set; }

    /// <summary>
    /// Property initializers run before the constructor body, so both pages exist when they are put
    /// into tabs.
    /// </summary>
    public ProductEditorMeasureUnits MeasureUnitsPage { get; } = new ProductEditorMeasureUnits { Dock = DockStyle.Fill };

    public ProductEditorBarcode BarcodePage { get; } = new ProductEditorBarcode { Dock = DockStyle.Fill };

    /// <summary>
    /// The barcodes as the window held them when it closed.
    /// </summary>
    public Dictionary<string, BarcodeContainer> Barcodes { get; private set; }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      // Read before the barcode page is unsubscribed and unloaded; until the window closes,
      // Barcodes stays null.
      Barcodes = BarcodePage.GetData();
      BarcodePage.UnsubscribeFromTabsChanges();
      BarcodePage.UnloadData();
      base.OnFormClosed(e);
    }

    private static XtraTabPage CreatePage(string caption, Control control)
    {
      var page = new XtraTabPage { Text = caption };
      page.Controls.Add(control);
      return page;
    }
  }
}
