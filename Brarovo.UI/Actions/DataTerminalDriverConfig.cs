using Brarovo.Input.Processors;

namespace Brarovo.UI.Common.Terminal.Client
{
    /// <summary>
    /// The settings of the data collection terminal's driver.
    /// </summary>
    public class DataTerminalDriverConfig : DeviceConfig
    {
        public static readonly DataTerminalDriverConfig INSTANCE = new DataTerminalDriverConfig();

        public string DriverName { get; set; } = "None";

        public string Port { get; set; } = string.Empty;
    }
}
