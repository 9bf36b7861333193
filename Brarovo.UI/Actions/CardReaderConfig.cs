using Brarovo.Input.Processors;

namespace Brarovo.UI.Common.src.CardProcessing
{
    /// <summary>
    /// The settings of the magnetic card reader: the characters around a card's track.
    /// </summary>
    public class CardReaderConfig : DeviceConfig
    {
        public static CardReaderConfig Instance { get; } = new CardReaderConfig();

        public string TrackPrefix { get; set; } = ";";

        public string TrackSuffix { get; set; } = "?";
    }
}
