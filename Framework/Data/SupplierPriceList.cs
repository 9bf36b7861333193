using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>
    /// A supplier's prices for the days from DateFrom to DateTo.
    /// </summary>
    public class SupplierPriceList : Entity
    {
        public User Supplier { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public List<SupplierPriceListItem> Items { get; } = new List<SupplierPriceListItem>();

        public IEnumerable<T> AllNotDeletedItems<T>() where T : SupplierPriceListItem
        {
            return Items.Where(item => !item.Deleted).OfType<T>();
        }

        /// <summary>
        /// True when the day of the date lies from DateFrom to DateTo, both included.
        /// </summary>
        public bool IsActiveOn(DateTime date)
        {
            return DateFrom <= date && (DateTo == null || date.Date <= DateTo.Value);
        }
    }
}
