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
        /// The end of the time in force of the version at the index among a product's versions in
        /// the order they start: the end of its last day, else until the next version starts, else
        /// for ever.
        /// </summary>
        public static DateTime InForceTo(IList<AssemblyChart> ordered, int index)
        {
            return ordered[index].DateTo?.Date.AddDays(1).AddTicks(-1)
                ?? (index + 1 < ordered.Count ? ordered[index + 1].DateFrom.AddTicks(-1) : DateTime.MaxValue);
        }

        /// <summary>
        /// The version of a product's charts in force on the date; where times overlap, the one
        /// that starts first.
        /// </summary>
        public static AssemblyChart VersionInForceOn(IEnumerable<AssemblyChart> versions, DateTime date)
        {
            var ordered = versions.OrderBy(chart => chart.DateFrom).ToList();
            return ordered.Where((chart, i) => chart.DateFrom <= date && date <= InForceTo(ordered, i)).FirstOrDefault();
        }
    }
}
