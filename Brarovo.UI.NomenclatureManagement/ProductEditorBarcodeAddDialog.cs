/*
 * Collects a barcode and an optional container from the user. The Add button stays disabled until
 * the trimmed text is non-empty. Clicking Add copies the trimmed barcode and the selected
 * container into Barcode and Container, for the caller to read after the dialog closes with OK.
 */
using System;
using System.Collections;
using DevExpress.XtraEditors;

namespace Brarovo.UI.NomenclatureManagement
{
  public partial class ProductEditorBarcodeAddDialog : XtraForm
  {
    public ProductEditorBarcodeAddDialog()
    {
      InitializeComponent();
      UpdateView();
    }

    public ProductEditorBarcodeAddDialog(ICollection containers) : this()
    {
      // With an empty collection the combo stays empty, so Container is left null after Add.
      if (containers.Count > 0)
      {
        comboBoxContainer.Properties.Items.AddRange(containers);
        comboBoxContainer.SelectedIndex = 0;
      }
    }

    public string Barcode { get; set; }

    public new Brarovo.Data.Container Container { get; set; }

    private void UpdateView()
    {
      buttonAdd.Enabled = textEditBarcode.Text.Trim().Length > 0;
    }

    private void buttonAdd_Click(object sender, EventArgs e)
    {
      Barcode = textEditBarcode.Text.Trim();
      Container = (Brarovo.Data.Container)comboBoxContainer.EditValue;
    }

    private void textEditBarcode_EditValueChanged(object sender, EventArgs e)
    {
      UpdateView();
    }
  }
}
