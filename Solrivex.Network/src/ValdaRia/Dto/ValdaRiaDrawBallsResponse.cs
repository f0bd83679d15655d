/*
 * The deserialized reply of ValdaRiaApiService.DrawBalls. The fields other than Balls and
 * UpdatedUser match ValdaRiaStateResponse key for key, so a change to one shared key needs the
 * same change in both classes.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    /// <summary>
    /// Reply to drawBalls; shares most fields with ValdaRiaStateResponse, plus the drawn balls and
    /// updated user.
    /// </summary>
    public class ValdaRiaDrawBallsResponse
    {
        [JsonProperty("activeRound")]
        public int? ActiveRound;

        /// <summary>
        /// Holds the balls in the order the JSON array lists them; each DrawBallDTO carries its own
        /// round number and wins.
        /// </summary>
        [JsonProperty("balls")]
        public List<DrawBallDTO> Balls;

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

        /// <summary>
        /// The same list of round-number entries as in ValdaRiaStateResponse, with each entry
        /// wrapping one round's state.
        /// </summary>
        [JsonProperty("roundStateMap")]
        public List<ValdaRiaRoundStateEntryDTO> RoundStateMap;

        [JsonProperty("sourceAwarePaymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO SourceAwarePaymentOptionWrapper;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
