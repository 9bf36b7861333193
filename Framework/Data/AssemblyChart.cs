using System;
using System.Collections.Generic;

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
    }
}
