/*
 * Maps one promotion: type, multiplier, final value, a high-roller-only flag and time to end in
 * milliseconds, all nullable.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto {
    public class HeadlinePiggyBankPromotionDTO {
        [JsonProperty("finalValue")] public double? FinalValue;
        [JsonProperty("highRollerOnly")] public bool? HighRollerOnly;
        [JsonProperty("multiplier")] public double? Multiplier;
        [JsonProperty("promotionType")] public string PromotionType;
        [JsonProperty("timeToEndMS")] public long? TimeToEndMS;
    }
}
