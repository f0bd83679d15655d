/*
 * State response extended with resourceUrl and rewardAmount from the config response, though not
 * timeToEnd, plus a single reward compensation; all inherited state and progress fields come
 * along.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.LuckyCloverChase.Dto
{
    public class LuckyCloverChaseConfigAndStateResponse : LuckyCloverChaseStateResponse
    {
        [JsonProperty("resourceUrl")]
        public String ResourceUrl;

        [JsonProperty("rewardAmount")]
        public List<Double> RewardAmount;

        [JsonProperty("rewardCompensation")]
        public CompensationDTO RewardCompensation;
    }
}
