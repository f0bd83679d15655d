/*
 * Describes one personal round: its goal and summed goal, prize, step, whether it was already
 * rewarded, and extra currency rewards. Every scalar is nullable, so absent JSON fields stay null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class TournamentPersonalRoundDto
    {
        [JsonProperty("additionalRewards")]
        public List<TournamentAdditionalPrizeDto> AdditionalRewards;

        [JsonProperty("goal")]
        public long? Goal;

        [JsonProperty("prize")]
        public double? Prize;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("step")]
        public int? Step;

        [JsonProperty("sumGoal")]
        public long? SumGoal;
    }
}
