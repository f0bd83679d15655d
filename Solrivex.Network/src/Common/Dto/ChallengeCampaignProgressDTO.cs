/*
 * Maps the current round of a challenge campaign from JSON: round number, goal, progress and
 * prize, the challenge type and the remaining time. Every field is nullable.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto {
    public class ChallengeCampaignProgressDTO {
        [JsonProperty("currentChallengeType")] public string CurrentChallengeType;
        [JsonProperty("roundGoal")] public double? RoundGoal;
        [JsonProperty("roundNumber")] public int? RoundNumber;
        [JsonProperty("roundPrize")] public double? RoundPrize;
        [JsonProperty("roundProgress")] public double? RoundProgress;
        [JsonProperty("timeToEnd")] public long? TimeToEnd;
    }
}
