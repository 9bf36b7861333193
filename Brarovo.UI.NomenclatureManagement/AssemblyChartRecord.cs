using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.NomenclatureManagement
{
  /// <summary>
  /// One version of a product's assembly chart with the time it is in force.
  /// </summary>
  public class AssemblyChartRecord
  {
    public AssemblyChartRecord(AssemblyChart assemblyChart, DateTime from, DateTime to)
    {
      AssemblyChart = assemblyChart;
      From = from;
      To = to;
      Products = assemblyChart.Items.Where(item => !item.Deleted).ToList();
    }

    public AssemblyChart AssemblyChart { get; private set; }

    public DateTime From { get; private set; }

    public DateTime To { get; private set; }

    /// <summary>
    /// The ingredients of this version.
    /// </summary>
    public List<AssemblyChartItem> Products { get; private set; }
  }
}
