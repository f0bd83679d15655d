/*
 * Round reward response made of the full state plus a rewardAmount list and an updatedUser object.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

using Newtonsoft.Json;

namespace Solrivex.Network.Api.LuckyCloverChase.Dto
{
    public class LuckyCloverChaseRoundRewardResponse : LuckyCloverChaseStateResponse
    {
        [JsonProperty("rewardAmount")]
        public List<Double> RewardAmount;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
