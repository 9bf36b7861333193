using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.NomenclatureManagement
{
  /// <summary>
  /// The product editor's controller: it loads what the editor shows.
  /// </summary>
  public class DataController
  {
    public DataController(Control editorControl)
    {
      EditorControl = editorControl;
    }

    /// <summary>
    /// The editor's window.
    /// </summary>
    public Control EditorControl { get; private set; }

    /// <summary>
    /// The product's assembly charts from the server, each with what is wrong with it.
    /// </summary>
    public IDictionary<AssemblyChart, AssemblyChartVersionWarning> GetProductAssemblyCharts(IAssemblyChartEditData data)
    {
      return EntityManager.INSTANCE.GetAllNotDeleted<AssemblyChart>(chart => chart.AssembledProduct == data.Product)
        .ToDictionary(chart => chart, chart => chart.Items.Any(item => !item.Deleted) ? AssemblyChartVersionWarning.None : AssemblyChartVersionWarning.NoItems);
    }

    /// <summary>
    /// The chart versions in the order they start, each in force to the end of its last day, else
    /// until the next version starts, else for ever.
    /// </summary>
    public List<AssemblyChartRecord> FormAssemblyChartRecords(IDictionary<AssemblyChart, AssemblyChartVersionWarning> assemblyCharts)
    {
      var charts = assemblyCharts.Keys.OrderBy(chart => chart.DateFrom).ToList();
      return charts.Select((chart, i) => new AssemblyChartRecord(chart, chart.DateFrom, AssemblyChart.InForceTo(charts, i))).ToList();
    }
  }
}
