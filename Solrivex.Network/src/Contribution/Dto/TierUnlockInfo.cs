/*
 * Extends PaymentOptionBase with a source string and a nullable required percentage.
 * UserTierPointsRange holds it as UnlockInfo.
 */
using System;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Contribution.Dto
{
    public class TierUnlockInfo : PaymentOptionBase
    {
        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }

        [JsonProperty(PropertyName = "requiredPercentage")]
        public System.Nullable<int> RequiredPercentage { get; set; }
    }
}
