using System.Globalization;
using Brarovo.Common;

namespace Brarovo.Framework.Localization
{
    public static class Localizer
    {
        private static CultureInfo culture;

        /// <summary>
        /// The culture of the program's texts: the one the settings held at the start, else the
        /// system's. A change of the setting is used from the next start.
        /// </summary>
        public static CultureInfo Culture
        {
            get { return culture ?? (culture = string.IsNullOrEmpty(Config.Culture) ? CultureInfo.CurrentUICulture : new CultureInfo(Config.Culture)); }
        }
    }
}
