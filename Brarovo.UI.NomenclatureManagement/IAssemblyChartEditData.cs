using Brarovo.Data;

namespace Brarovo.UI.NomenclatureManagement
{
  /// <summary>
  /// The editor data whose assembly charts the controller loads.
  /// </summary>
  public interface IAssemblyChartEditData
  {
    Product Product { get; }
  }
}
