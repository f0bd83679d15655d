/*
 * One album card read from JSON: an id plus collected and seen flags, each null when its key is
 * absent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingCardDTO
    {
        [JsonProperty("collected")] public bool? Collected;
        [JsonProperty("id")]        public int?   Id;
        [JsonProperty("seen")]      public bool?  Seen;
    }
}
