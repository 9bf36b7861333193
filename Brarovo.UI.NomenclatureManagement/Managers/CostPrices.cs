using System.Collections.Generic;
using Brarovo.Common.Statistics;
using Brarovo.Data;

namespace Brarovo.UI.NomenclatureManagement.Managers
{
  public static class CostPrices
  {
    /// <summary>
    /// The cost of one unit of the product by the shared cache of today's cost prices.
    /// </summary>
    public static bool TryGetOperatingCost(Product product, out EvaluableDecimalValue value)
    {
      return TryGetOperatingCostByData(BackofficeNomenclatureCache.Instance.CostPrices, product, out value);
    }

    /// <summary>
    /// The cost of one unit of the product by the given cost prices: its cost for its output;
    /// false when they don't hold the product or it makes nothing.
    /// </summary>
    public static bool TryGetOperatingCostByData(IDictionary<Product, ProductCostAndOutput> costPrices, Product product, out EvaluableDecimalValue value)
    {
      ProductCostAndOutput costAndOutput;
      if (costPrices.TryGetValue(product, out costAndOutput) && costAndOutput.Output != 0)
      {
        value = new EvaluableDecimalValue(costAndOutput.Cost / costAndOutput.Output);
        return true;
      }
      value = default(EvaluableDecimalValue);
      return false;
    }
  }
}
