using System;
using System.Collections.Generic;
using Brarovo.BackServer;
using Brarovo.Data;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// The client of the server's store service.
    /// </summary>
    public class StoreServiceClient
    {
        /// <summary>
        /// The cost and output of the chart's product on that date, with the cost of one unit of
        /// each ingredient when withIngredients is set. The stand-in server keeps one set of prices
        /// for all departments.
        /// </summary>
        public ServiceCall<IDictionary<Product, ProductCostAndOutput>> GetProductCostPricesByAssemblyChartsAndDate(
            Department department, AssemblyChart assemblyChart, DateTime date, bool withIngredients)
        {
            return new ServiceCall<IDictionary<Product, ProductCostAndOutput>>(
                () => BackServerStub.Instance.GetCostPrices(assemblyChart, date, withIngredients));
        }
    }
}
