/*
 * Caches product cost prices per date for the assembly charts the product editors ask about,
 * behind one shared instance. UpdateCostPricesByDate records which chart IDs were requested for a
 * date, then fetches their prices asynchronously and merges them into that date's entry.
 * TryGetOperatingCost reads those per-date prices and falls back to the general CostPrices lookup
 * when none are held. All access to the map goes through the mutex, because service callbacks run
 * apart from the calling code. The cache is emptied whenever the product child-window manager
 * closes all its windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common.Statistics;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.ChildWindow;
using Brarovo.UI.NomenclatureManagement.Managers;

namespace Brarovo.UI.NomenclatureManagement
{
  public class ProductEditorCostPrices
  {
    private static readonly object mutex = new object();
    private static ProductEditorCostPrices instance = null;
    /// <summary>
    /// Maps each date to the chart IDs already requested for it and the cost prices received for
    /// it.
    /// </summary>
    private readonly Dictionary<DateTime, AssemblyChartCostPrices> map = new Dictionary<DateTime, AssemblyChartCostPrices>();

    /// <summary>
    /// Subscribing here means the per-date cache lives only as long as the open product windows.
    /// </summary>
    protected ProductEditorCostPrices()
    {
      ChildWindowsProductManager manager = ChildWindowsHelper.Instance.GetManager<ChildWindowsProductManager>();
      manager.CloseAllWindows += this.ManagerOnCloseAllWindows;
    }

    public static ProductEditorCostPrices INSTANCE
    {
      get
      {
        // Created on first access and reused afterwards.
        return instance ?? (instance = new ProductEditorCostPrices());
      }
    }

    void ManagerOnCloseAllWindows(object sender, EventArgs eventArgs)
    {
      lock (mutex) {
        map.Clear();
      }
    }

    public void UpdateCurrentCostPrices()
    {
      UpdateCurrentCostPrices(new List<Guid>());
    }

    /// <summary>
    /// Refreshes the nomenclature cache first, then drops the given chart IDs from every date's
    /// requested set, so later calls for those charts fetch again.
    /// </summary>
    public void UpdateCurrentCostPrices(IEnumerable<Guid> guids)
    {
      BackofficeNomenclatureCache.Instance.UpdateNow(null);
      this.ClearOldCostPrices(guids);
    }

    void ClearOldCostPrices(IEnumerable<Guid> guids)
    {
      lock (mutex) {
        map.ForEach(d => d.Value.AssemblyChartIds.Remove(guids));
      }
    }

    /// <summary>
    /// The chart ID is recorded before the service call is made, which stops repeated calls for the
    /// same chart and date from each starting a fetch.
    /// </summary>
    public void UpdateCostPricesByDate(DateTime dt, AssemblyChart assemblyChart)
    {
      lock (mutex) {
        if (map.ContainsKey(dt) && map[dt].AssemblyChartIds.Contains(assemblyChart.Id))
          return;
        if (!map.ContainsKey(dt))
          map[dt] = new AssemblyChartCostPrices();
        map[dt].AssemblyChartIds.UnionWith(assemblyChart.Id.AsSequence());
      }
      // The request runs outside the lock, so other readers are not held up while it is in flight.
      var call = ServiceClientFactory.StoreService.GetProductCostPricesByAssemblyChartsAndDate(BackofficeNomenclatureCache.Department, assemblyChart, dt, true);
      call.CallAsync(serviceResult => {
        lock (mutex) {
          AssemblyChartCostPrices oldValue;
          // If the map was cleared while the request was running, the result is discarded.
          // Example: old {A:1, B:2} merged with service {B:3, C:4} gives {A:1, B:3, C:4}, because
          // a fresh value wins over a cached one for the same product.
          if (map.TryGetValue(dt, out oldValue))
            map[dt].CostPrices = oldValue.CostPrices.Union(serviceResult).GroupBy(o => o.Key).ToDictionary(o => o.Key, o => {
              if (!serviceResult.ContainsKey(o.Key))
                return o.Select(kvp => kvp.Value).FirstOrDefault();
              return serviceResult[o.Key];
            }); 
        }
      }, (error, exception) => {
        if (error) {
          // Removing the chart ID on failure lets a later call for this chart request it again.
          ClearOldCostPrices(assemblyChart.Id.AsSequence());
          GuiExceptionHandler.ShowExceptionForm(exception, MainFormInstance.MainForm, false);
        }
      });
    }

    public bool TryGetOperatingCost(Product p, DateTime dt, out EvaluableDecimalValue value)
    {
      lock (mutex) {
        // Falls back to the general cost prices when there is no entry for the date, or when the
        // entry has no price for this product.
        if (!map.ContainsKey(dt) || !map[dt].CostPrices.ContainsKey(p)) {
          return CostPrices.TryGetOperatingCost(p, out value);
        }
        return CostPrices.TryGetOperatingCostByData(map[dt].CostPrices, p, out value);
      }
    }

    public void SubcribeOnUpdate(CacheDataUpdated<IDictionary<Product, ProductCostAndOutput>> action)
    {
      if (action != null)
        BackofficeNomenclatureCache.Instance.CostPricesUpdated += action;
    }

    public void UnSubcribeOnUpdate(CacheDataUpdated<IDictionary<Product, ProductCostAndOutput>> action)
    {
      if (action != null)
        BackofficeNomenclatureCache.Instance.CostPricesUpdated -= action;
    }
  }

  /// <summary>
  /// Holds one date's requested chart IDs and the cost prices merged in for them, keyed by product.
  /// </summary>
  class AssemblyChartCostPrices
  {
    public AssemblyChartCostPrices(HashSet<Guid> ids) : this()
    {
      AssemblyChartIds = ids;
    }

    public AssemblyChartCostPrices()
    {
      AssemblyChartIds = new HashSet<Guid>();
      CostPrices = new Dictionary<Product, ProductCostAndOutput>();
    }

    public HashSet<Guid> AssemblyChartIds { get; set; }
    public Dictionary<Product, ProductCostAndOutput> CostPrices { get; set; }
  }
}
