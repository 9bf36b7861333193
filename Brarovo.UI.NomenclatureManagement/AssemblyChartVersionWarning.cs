namespace Brarovo.UI.NomenclatureManagement
{
  /// <summary>
  /// What is wrong with one version of an assembly chart.
  /// </summary>
  public enum AssemblyChartVersionWarning
  {
    None,
    NoItems
  }
}
