namespace Brarovo.Common.Statistics
{
    /// <summary>
    /// A figure computed from the data, such as the cost of one unit of a product.
    /// </summary>
    public struct EvaluableDecimalValue
    {
        public EvaluableDecimalValue(decimal value)
        {
            Value = value;
        }

        public decimal Value { get; }

        public override string ToString()
        {
            return Value.ToString("0.00");
        }
    }
}
