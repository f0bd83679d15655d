/*
 * Extends PaymentOptionBase with requiredPercentage and source; both stay null when absent from
 * the payload.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contribution.Dto
{
    public class TierUnlockInfoDTO : PaymentOptionBase
    {
        [JsonProperty("requiredPercentage")]
        public int? RequiredPercentage;

        [JsonProperty("source")]
        public string Source;
    }
}
