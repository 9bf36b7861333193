namespace Brarovo.Input.Processors.Services.Keyboard
{
    /// <summary>
    /// The service that takes the keyboard input of readers such as barcode scanners.
    /// </summary>
    public class KeyboardInputService
    {
        public static KeyboardInputService Instance { get; } = new KeyboardInputService();

        /// <summary>
        /// While set, keys that are held down reach the focused editor instead of being taken as
        /// reader input.
        /// </summary>
        public bool BlockOnHold { get; set; }
    }
}
