/*
 * Holds six named indicator positions, a left and a right one for each of the top, middle and
 * bottom rows, each a string read from its matching JSON key.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.IndicatorPos.Dto
{
    public class IndicatorPositionsDTO
    {
        [JsonProperty("bottomLeft")]
        public string BottomLeft;

        [JsonProperty("bottomRight")]
        public string BottomRight;

        [JsonProperty("middleLeft")]
        public string MiddleLeft;

        [JsonProperty("middleRight")]
        public string MiddleRight;

        [JsonProperty("topLeft")]
        public string TopLeft;

        [JsonProperty("topRight")]
        public string TopRight;
    }
}
