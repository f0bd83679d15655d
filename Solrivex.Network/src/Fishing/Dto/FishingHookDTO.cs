/*
 * Maps one JSON hook entry: a hook type string and its nullable count.
 */
namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingHookDTO
    {
        [Newtonsoft.Json.JsonProperty("count")]
        public long? Count;
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type;
    }
}
