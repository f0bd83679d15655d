/*
 * Pairs a prize type string with a nullable count, deserialized from JSON by Newtonsoft.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.BoardGame.Dto
{
    [UsedImplicitly]
    public class BoardGamePrizeDTO
    {
        [JsonProperty("count")] public int? Count;
        [JsonProperty("type")] public string Type;
    }
}
