/*
 * The state of one Plinko bucket as read from JSON. Every field is nullable and stays null when
 * its key is absent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Plinko.Dto
{
    public class PlinkoBucketStateDTO
    {
        [JsonProperty("collected")]
        public bool? Collected;

        [JsonProperty("id")]
        public int? Id;

        [JsonProperty("prize")]
        public double? Prize;

        [JsonProperty("type")]
        public string Type;
    }
}
