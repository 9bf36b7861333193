/*
 * Bundles the keyboard input services with the card track prefix and suffix and the reader
 * settings. All of these are copied once, when the object is built.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Input.Processors;
using Brarovo.Input.Processors.Services.Keyboard;
using Brarovo.UI.Common.src.CardProcessing;

namespace Brarovo.UI.Common.CardProcessing
{
    /// <summary>
    /// Takes card readings from the keys that the readers type, as the device settings say.
    /// </summary>
    public class KeyProcessor
    {
        public KeyProcessor(IEnumerable<KeyboardInputService> processors, CardReaderConfig cardReaderConfig, ReaderDevicesConfig readerDevicesConfig)
        {
            // The sequence is copied into a list, and the configs are read only here, so later
            // changes to them are not seen.
            Processors = processors.ToList();
            TrackPrefix = cardReaderConfig.TrackPrefix;
            TrackSuffix = cardReaderConfig.TrackSuffix;
            Enabled = readerDevicesConfig.KeyboardReaderEnabled;
            MaxKeyInterval = readerDevicesConfig.MaxKeyInterval;
        }

        public IList<KeyboardInputService> Processors { get; private set; }

        public string TrackPrefix { get; private set; }

        public string TrackSuffix { get; private set; }

        public bool Enabled { get; private set; }

        public int MaxKeyInterval { get; private set; }
    }
}
