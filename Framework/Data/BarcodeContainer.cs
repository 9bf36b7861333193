namespace Brarovo.Data
{
    /// <summary>
    /// A barcode of a product and the container it marks; null stands for the main unit.
    /// </summary>
    public class BarcodeContainer
    {
        public BarcodeContainer(string barcode)
        {
            Barcode = barcode;
        }

        public string Barcode { get; private set; }

        public Container Container { get; set; }
    }
}
