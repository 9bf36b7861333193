using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A packing of a product: how many main units it holds.
    /// </summary>
    public class Container : Entity
    {
        public string Name { get; set; }

        public decimal Count { get; set; }

        /// <summary>
        /// True for the container that is the main unit itself rather than a packing.
        /// </summary>
        public bool IsEmptyContainer { get; private set; }

        /// <summary>
        /// The main unit's own container: one unit, named after the unit. Each call gives a new
        /// instance.
        /// </summary>
        public static Container GetMeasureUnitContainer(MeasureUnit unit)
        {
            return new Container { Id = Guid.Empty, Name = unit.Name, Count = 1, IsEmptyContainer = true };
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
