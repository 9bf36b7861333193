using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;

namespace Brarovo.UI.NomenclatureManagement.Managers
{
  /// <summary>
  /// The back office's shared figures of the nomenclature: today's cost prices.
  /// </summary>
  public class BackofficeNomenclatureCache
  {
    public static BackofficeNomenclatureCache Instance { get; } = new BackofficeNomenclatureCache();

    /// <summary>
    /// The department whose figures the cache holds.
    /// </summary>
    public static Department Department
    {
      get { return EntityManager.INSTANCE.GetAllNotDeleted<Department>(department => true).FirstOrDefault(); }
    }

    public IDictionary<Product, ProductCostAndOutput> CostPrices { get; private set; } = new Dictionary<Product, ProductCostAndOutput>();

    public event CacheDataUpdated<IDictionary<Product, ProductCostAndOutput>> CostPricesUpdated;

    /// <summary>
    /// Asks the server for today's cost prices of every chart in force today, with their
    /// ingredients, tells the listeners, then calls back.
    /// </summary>
    public void UpdateNow(Action callback)
    {
      var today = DateTime.Now.Date;
      var prices = new Dictionary<Product, ProductCostAndOutput>();
      var charts = EntityManager.INSTANCE.GetAllNotDeleted<AssemblyChart>(chart => true).GroupBy(chart => chart.AssembledProduct);
      foreach (var chart in charts.Select(versions => AssemblyChart.VersionInForceOn(versions, today)).Where(chart => chart != null))
      {
        foreach (var price in ServiceClientFactory.StoreService.GetProductCostPricesByAssemblyChartsAndDate(Department, chart, today, true).Call())
        {
          prices[price.Key] = price.Value;
        }
      }
      CostPrices = prices;
      CostPricesUpdated?.Invoke(prices);
      callback?.Invoke();
    }
  }
}
