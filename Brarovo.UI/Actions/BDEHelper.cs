using System.IO;
using Brarovo.Common;

namespace Brarovo.Transfer.BDE
{
    public static class BDEHelper
    {
        /// <summary>
        /// True when the settings name the folder of the BDE ("BdePath") and it exists here.
        /// </summary>
        public static bool HasBdePath()
        {
            var path = Config.File["BdePath"];
            return !string.IsNullOrEmpty(path) && Directory.Exists(path);
        }
    }
}
