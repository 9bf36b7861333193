using System;
using System.Linq;

namespace Brarovo.Framework.Common.Barcodes
{
    /// <summary>
    /// An EAN-13 in-store barcode: '2', the prefix digit, the 5-digit article, a 5-digit amount
    /// (grams for goods by weight, pieces for goods by the piece) and the check digit.
    /// </summary>
    public class BarcodeEan13
    {
        public const decimal ProductPieceAmountMax = 99999m;

        private BarcodeEan13(int prefixDigit, string article, int amount)
        {
            if (prefixDigit < 0 || prefixDigit > 9)
            {
                throw new ArgumentOutOfRangeException(nameof(prefixDigit));
            }
            if (article == null || article.Length != 5 || !article.All(char.IsDigit))
            {
                throw new ArgumentException("The article must be 5 digits.", nameof(article));
            }
            if (amount < 0 || amount > ProductPieceAmountMax)
            {
                throw new ArgumentOutOfRangeException(nameof(amount));
            }
            var digits = "2" + prefixDigit + article + amount.ToString("D5");
            BarcodeString = digits + GetCheckDigit(digits);
        }

        /// <summary>
        /// The 13 digits.
        /// </summary>
        public string BarcodeString { get; private set; }

        /// <summary>
        /// A barcode for a weight in kilograms, up to 99.999, written in grams.
        /// </summary>
        public static BarcodeEan13 CreateWeightBarcodeForProduct(int prefixDigit, string article, decimal weight)
        {
            return new BarcodeEan13(prefixDigit, article, (int)Math.Round(weight * 1000m));
        }

        public static BarcodeEan13 CreatePieceBarcodeForProduct(int prefixDigit, string article, int pieces)
        {
            return new BarcodeEan13(prefixDigit, article, pieces);
        }

        /// <summary>
        /// The EAN-13 check digit of the first 12 digits: their sum with every second digit
        /// counted three times, taken up to the next multiple of ten.
        /// </summary>
        private static int GetCheckDigit(string digits)
        {
            var sum = digits.Select((ch, i) => (ch - '0') * (i % 2 == 0 ? 1 : 3)).Sum();
            return (10 - sum % 10) % 10;
        }
    }
}
