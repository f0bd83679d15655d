/*
 * Configuration response that does not derive from the state type, so it carries no progress
 * fields; TimeToEnd is nullable and stays null when the key is missing.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.LuckyCloverChase.Dto
{
    public class LuckyCloverChaseConfigResponse
    {
        [JsonProperty("resourceUrl")]
        public String ResourceUrl;

        [JsonProperty("rewardAmount")]
        public List<Double> RewardAmount;

        [JsonProperty("timeToEnd")]
        public Int64? TimeToEnd;
    }
}
