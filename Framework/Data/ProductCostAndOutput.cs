namespace Brarovo.Data
{
    /// <summary>
    /// What a product's recipe costs and how much it makes.
    /// </summary>
    public class ProductCostAndOutput
    {
        public ProductCostAndOutput(decimal cost, decimal output)
        {
            Cost = cost;
            Output = output;
        }

        public decimal Cost { get; private set; }

        public decimal Output { get; private set; }
    }
}
