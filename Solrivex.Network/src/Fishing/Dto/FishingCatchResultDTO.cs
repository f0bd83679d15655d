/*
 * One catch result read from JSON: fish id, round id, weight, count and an is-new flag, all
 * nullable, so absent keys leave them null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingCatchResultDTO
    {
        [JsonProperty("count")]   public long?   Count;
        [JsonProperty("fishId")]  public int?    FishId;
        [JsonProperty("isNew")]   public bool?   IsNew;
        [JsonProperty("roundId")] public int?    RoundId;
        [JsonProperty("weight")]  public double? Weight;
    }
}
