/*
 * Adds reward fields to the campaign progress type. Qb, Rewarded and TotalQualifyBet are nullable
 * and become null when absent, RewardCompensation carries the compensation data, and WonByRound is
 * a list of doubles.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
    public class ChiliChaseStateResponse : ChallengeCampaignProgressDTO
    {
        [JsonProperty("qb")]
        public double? Qb;

        [JsonProperty("rewardCompensation")]
        public CompensationDTO RewardCompensation;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;

        [JsonProperty("wonByRound")]
        public List<double> WonByRound;
    }
}
