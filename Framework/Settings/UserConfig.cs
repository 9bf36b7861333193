using System;
using System.IO;

namespace Brarovo.Common
{
    /// <summary>
    /// The back office's settings of the user, in the user's application data folder.
    /// </summary>
    public class UserConfig
    {
        private readonly SettingsFile file = new SettingsFile(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Brarovo", "BackOffice.user.xml"));

        public static UserConfig Instance { get; } = new UserConfig();

        /// <summary>
        /// The version the user last ran; null before the first run.
        /// </summary>
        public string BackVersion
        {
            get { return file["BackVersion"]; }
            set { file["BackVersion"] = value; }
        }

        public bool ShowReleaseNotesAfterLaunch
        {
            get { return file["ShowReleaseNotesAfterLaunch"] == bool.TrueString; }
            set { file["ShowReleaseNotesAfterLaunch"] = value.ToString(); }
        }

        public void Save()
        {
            file.Save();
        }
    }
}
