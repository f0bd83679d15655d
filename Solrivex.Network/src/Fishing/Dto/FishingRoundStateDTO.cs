/*
 * Maps one round: its integer id, a rewarded flag, its rewards, and a goal with its current
 * progress as nullable doubles.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingRoundStateDTO
    {
        /// <summary>
        /// Matched by type with FishingStateDTO.CurrentRoundId and FishingMissionDTO.RoundId, which
        /// are also int?.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public int? Id;
        [Newtonsoft.Json.JsonProperty("rewarded")]
        public bool? Rewarded;
        [Newtonsoft.Json.JsonProperty("rewards")]
        public List<FishingRewardDTO> Rewards;
        [Newtonsoft.Json.JsonProperty("roundGoal")]
        public double? RoundGoal;
        [Newtonsoft.Json.JsonProperty("roundProgress")]
        public double? RoundProgress;
    }
}
