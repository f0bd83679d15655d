/*
 * The deserialized reply of both GetChallengeCampaignState and StartNextCycle in
 * ValdaRiaApiService, giving the active round, the draw count, per-round states, reward details
 * and the payment option wrapper. ValdaRiaDrawBallsResponse repeats these keys, so a change to one
 * belongs in both.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class ValdaRiaStateResponse
    {
        [JsonProperty("activeRound")]
        public int? ActiveRound;

        [JsonProperty("draws")]
        public int? Draws;

        [JsonProperty("qb")]
        public double? Qb;

        [JsonProperty("relativeRoundProgress")]
        public double? RelativeRoundProgress;

        [JsonProperty("rewardCompensation")]
        public CompensationDTO RewardCompensation;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("roundStateMap")]
        public List<ValdaRiaRoundStateEntryDTO> RoundStateMap;

        [JsonProperty("sourceAwarePaymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO SourceAwarePaymentOptionWrapper;

        /// <summary>
        /// A nullable long rather than an int, unlike the other counters here.
        /// </summary>
        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;
    }
}
