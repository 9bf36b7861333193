using DevExpress.XtraEditors;

namespace Brarovo.UI.NomenclatureManagement
{
  public delegate void TabChangedEventHandler(ProductEditorTab tab);

  /// <summary>
  /// A page of the product editor. It tells the pages that listen to it when the user changes it.
  /// </summary>
  public class ProductEditorTab : XtraUserControl
  {
    public event TabChangedEventHandler TabChangedEvent;

    public bool IsChanged { get; protected set; }

    protected void OnTabChanged()
    {
      IsChanged = true;
      TabChangedEvent?.Invoke(this);
    }
  }
}
