using System;
using System.IO;

namespace Brarovo.Framework.Localization
{
    public static class LocalizationHelper
    {
        /// <summary>
        /// The release notes that ship with the program in the language of its texts, else the
        /// neutral ones.
        /// </summary>
        public static string ReleaseNotesFile
        {
            get
            {
                var localized = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReleaseNotes." + Localizer.Culture.Name + ".rtf");
                return File.Exists(localized) ? localized : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReleaseNotes.rtf");
            }
        }

        /// <summary>
        /// True when the program ships release notes to show.
        /// </summary>
        public static bool ShowReleaseNotes
        {
            get { return File.Exists(ReleaseNotesFile); }
        }
    }
}
