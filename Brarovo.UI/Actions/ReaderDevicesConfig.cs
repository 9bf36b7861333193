namespace Brarovo.Input.Processors
{
    /// <summary>
    /// The settings of the readers that type into the keyboard, such as barcode scanners.
    /// </summary>
    public class ReaderDevicesConfig : DeviceConfig
    {
        public static ReaderDevicesConfig Instance { get; } = new ReaderDevicesConfig();

        public bool KeyboardReaderEnabled { get; set; } = true;

        /// <summary>
        /// The longest pause between two keys of one reading, in milliseconds.
        /// </summary>
        public int MaxKeyInterval { get; set; } = 50;
    }
}
