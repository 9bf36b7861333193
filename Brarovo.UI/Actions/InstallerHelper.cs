using System;
using System.IO;

namespace Brarovo.Common.Deployment
{
    /// <summary>
    /// Finds the product's programs installed on this machine, as the settings list them
    /// ("Component.Front" and the like: the path of the program's executable).
    /// </summary>
    public static class InstallerHelper
    {
        /// <summary>
        /// The installed component, or null when the settings name none or its file is missing.
        /// </summary>
        public static RmsComponent FindRmsComponent(RmsComponentId id)
        {
            var path = Config.File["Component." + id];
            return string.IsNullOrEmpty(path) || !File.Exists(path) ? null : new RmsComponent(id, path);
        }

        public static RmsComponent GetRmsComponent(RmsComponentId id)
        {
            return FindRmsComponent(id) ?? throw new InvalidOperationException(string.Format("The component {0} is not installed.", id));
        }
    }
}
