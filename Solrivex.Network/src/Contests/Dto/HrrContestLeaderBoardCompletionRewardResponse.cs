/*
 * Reward for a finished leaderboard: the coin prize and the rank, both nullable.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class HrrContestLeaderBoardCompletionRewardResponse
    {
        [JsonProperty("prizeInCoins")]
        public double? PrizeInCoins;

        [JsonProperty("rank")]
        public int? Rank;
    }
}
