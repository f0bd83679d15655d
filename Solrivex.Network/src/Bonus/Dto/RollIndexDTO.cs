/*
 * Nullable index and round numbers read from the JSON keys index and round.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class RollIndexDTO
    {
        [JsonProperty("index")]
        public int? Index;

        [JsonProperty("round")]
        public int? Round;
    }
}
