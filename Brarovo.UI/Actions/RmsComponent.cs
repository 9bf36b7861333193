/*
 * Pairs an installed program's id with its executable's path; InstallerHelper builds one only
 * after finding that file on disk.
 */
namespace Brarovo.Common.Deployment
{
    /// <summary>
    /// An installed program of the product.
    /// </summary>
    public class RmsComponent
    {
        /// <summary>
        /// Keeps the path as given without checking it.
        /// </summary>
        public RmsComponent(RmsComponentId id, string executableFilePath)
        {
            Id = id;
            ExecutableFilePath = executableFilePath;
        }

        public RmsComponentId Id { get; private set; }

        public string ExecutableFilePath { get; private set; }
    }
}
