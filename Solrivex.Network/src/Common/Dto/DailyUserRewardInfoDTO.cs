/*
 * Maps one daily reward entry: its type, coin amount and multiplier, all nullable.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto {
    public class DailyUserRewardInfoDTO {
        [JsonProperty("coins")] public double? Coins;
        [JsonProperty("rvMultiplier")] public double? RvMultiplier;
        [JsonProperty("type")] public string Type;
    }
}
