using Brarovo.BackServer;

namespace Brarovo.Data
{
    /// <summary>
    /// The company's setup as the back-office server holds it.
    /// </summary>
    public class CafeSetup
    {
        public static readonly CafeSetup INSTANCE = new CafeSetup();

        /// <summary>
        /// The two-digit prefix of in-store barcodes for goods sold by weight.
        /// </summary>
        public int PrefixBarcodeWeightGoods
        {
            get { return int.Parse(BackServerStub.Instance.GetSetting("PrefixBarcodeWeightGoods")); }
        }

        /// <summary>
        /// The two-digit prefix of in-store barcodes for goods sold by the piece.
        /// </summary>
        public int PrefixBarcodePieceGoods
        {
            get { return int.Parse(BackServerStub.Instance.GetSetting("PrefixBarcodePieceGoods")); }
        }
    }
}
