using System;
using System.IO;

namespace Brarovo.Common
{
    /// <summary>
    /// The back office's settings of this machine, in BackOffice.config.xml beside the program.
    /// </summary>
    public static class Config
    {
        public static SettingsFile File { get; } = new SettingsFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOffice.config.xml"));

        /// <summary>
        /// The version that last ran on this machine.
        /// </summary>
        public static string BackVersion
        {
            get { return File["BackVersion"]; }
            set { File["BackVersion"] = value; }
        }

        /// <summary>
        /// The folder the program's components are installed in, ending with a separator.
        /// </summary>
        public static string InstallDir
        {
            get
            {
                var dir = File["InstallDir"] ?? AppDomain.CurrentDomain.BaseDirectory;
                return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// The login that signs in when the command line names none.
        /// </summary>
        public static string Login
        {
            get { return File["Login"]; }
        }

        /// <summary>
        /// The culture of the program's texts; null for the system's.
        /// </summary>
        public static string Culture
        {
            get { return File["Culture"]; }
            set { File["Culture"] = value; }
        }

        public static void Save()
        {
            File.Save();
        }
    }
}
