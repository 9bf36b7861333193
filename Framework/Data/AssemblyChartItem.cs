namespace Brarovo.Data
{
    public class AssemblyChartItem : Entity
    {
        public Product Product { get; set; }

        /// <summary>
        /// The amount of the ingredient in its main unit.
        /// </summary>
        public decimal Amount { get; set; }
    }
}
