using System.Collections.Generic;
using Brarovo.Input.Processors;
using Brarovo.Input.Processors.Services.Keyboard;
using Brarovo.UI.Common.src.CardProcessing;

namespace Brarovo.UI.Common.CardProcessing
{
    /// <summary>
    /// Reads the cards that the readers swipe, through a key processor built from the device
    /// settings, while it is attached.
    /// </summary>
    public class CardProcessor
    {
        public static readonly CardProcessor INSTANCE = new CardProcessor();

        public KeyProcessor KeyProcessor { get; private set; }

        public bool IsAttached { get; private set; }

        public void CreateKeyProcessor(IEnumerable<KeyboardInputService> processors, CardReaderConfig cardReaderConfig, ReaderDevicesConfig readerDevicesConfig)
        {
            KeyProcessor = new KeyProcessor(processors, cardReaderConfig, readerDevicesConfig);
        }

        public void Attach()
        {
            IsAttached = true;
        }

        public void Detach()
        {
            IsAttached = false;
        }
    }
}
