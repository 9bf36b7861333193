using System.Reflection;

namespace Brarovo.Common
{
    /// <summary>
    /// The version of the running program.
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// The full version, such as 8.4.0.0.
        /// </summary>
        public static string String
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString(); }
        }

        /// <summary>
        /// The major and minor version, such as 8.4.
        /// </summary>
        public static string CurrentVersion
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString(2); }
        }
    }
}
