/*
 * Holds one fixed-slot indicator state: separate six-position layouts for the lobby and slot
 * screens, three strings keyed first, second and third, and a nullable timeToEnd.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.IndicatorPos.Dto
{
    public class IndicatorPositionsStateDTO
    {
        [JsonProperty("first")]
        public string First;

        [JsonProperty("lobby")]
        public IndicatorPositionsDTO Lobby;

        [JsonProperty("second")]
        public string Second;

        [JsonProperty("slot")]
        public IndicatorPositionsDTO Slot;

        [JsonProperty("third")]
        public string Third;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;
    }
}
