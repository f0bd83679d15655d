/*
 * One piggy bank promotion, with a type string, a nullable multiplier and final value, and both a
 * time-to-end count and an end timestamp as longs.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PiggyBankPromotion
    {
        /// <summary>
        /// Both timing fields are read as sent, and neither is derived from the other here.
        /// </summary>
        [JsonProperty(PropertyName = "timeToEndMS")]
        public long? TimeToEndMS;
        [JsonProperty(PropertyName = "finalValue")]
        public double? FinalValue;
        [JsonProperty(PropertyName = "endTs")]
        public long? EndTs;
        [JsonProperty(PropertyName = "promotionType")]
        public string PromotionType;

        [JsonProperty(PropertyName = "multiplier")]
        public double? Multiplier;
    }
}
