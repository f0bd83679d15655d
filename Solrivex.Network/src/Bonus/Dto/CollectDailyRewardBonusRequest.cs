/*
 * Request payload extending BaseRequest with a type string and an optional useRvMultiplier flag.
 */
using System;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class CollectDailyRewardBonusRequest : BaseRequest
    {
        [JsonProperty("type")]
        public string Type;

        [JsonProperty("useRvMultiplier")]
        public bool? UseRvMultiplier;

    }

}
