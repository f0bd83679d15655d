/*
 * Describes one entry with an optional from position, to position and value, plus a type string.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class MovingPositionDTO
    {
        [JsonProperty("posFrom")]
        public System.Nullable<int> PosFrom;
        [JsonProperty("posTo")]
        public System.Nullable<int> PosTo;
        [JsonProperty("type")]
        public string Type;
        [JsonProperty("value")]
        public System.Nullable<int> Value;
    }
}
