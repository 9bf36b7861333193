using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>
    /// One dated version of a product's recipe: the ingredients that make its output amount.
    /// </summary>
    public class AssemblyChart : Entity
    {
        public Product AssembledProduct { get; set; }

        public DateTime DateFrom { get; set; }

        /// <summary>
        /// Null while the version has no end.
        /// </summary>
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// How many main units of the product the items make.
        /// </summary>
        public decimal AssembledAmount { get; set; }

        public List<AssemblyChartItem> Items { get; } = new List<AssemblyChartItem>();

        /// <summary>
        /// True when the day of the date lies from DateFrom to DateTo, both included.
        /// </summary>
        public bool IsActiveOn(DateTime date)
        {
            return DateFrom <= date && (DateTo == null || date.Date <= DateTo.Value);
        }

        /// <summary>
        /// The one version of a product's charts in force on the date: a version with no end is in
        /// force until the next version starts.
        /// </summary>
        public static AssemblyChart VersionInForceOn(IEnumerable<AssemblyChart> versions, DateTime date)
        {
            var ordered = versions.OrderBy(chart => chart.DateFrom).ToList();
            return ordered.Where((chart, i) => chart.IsActiveOn(date) && (chart.DateTo != null || i + 1 == ordered.Count || date < ordered[i + 1].DateFrom))
                .LastOrDefault();
        }
    }
}
