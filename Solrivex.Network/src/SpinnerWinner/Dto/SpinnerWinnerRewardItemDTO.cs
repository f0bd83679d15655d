/*
 * Pairs a reward type string with an untyped dictionary of the reward's JSON fields. Converting
 * that dictionary to a concrete type is left to the caller.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SpinnerWinner.Dto
{
    public class SpinnerWinnerRewardItemDTO
    {
        [JsonProperty("rewardType")] public string RewardType;
        
        [JsonProperty("rewardDTO")] public Dictionary<string, System.Object> RewardDTO;
    }
}
