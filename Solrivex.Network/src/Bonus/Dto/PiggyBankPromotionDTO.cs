/*
 * One piggy bank promotion: final value, multiplier, high-roller-only flag, type string, and time
 * to end as a long.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PiggyBankPromotionDTO
    {
        [JsonProperty("finalValue")]
        public double? FinalValue;

        [JsonProperty("highRollerOnly")]
        public bool? HighRollerOnly;

        [JsonProperty("multiplier")]
        public double? Multiplier;

        [JsonProperty("promotionType")]
        public string PromotionType;

        [JsonProperty("timeToEndMS")]
        public long? TimeToEndMS;

    }

}
