/*
 * Records one contest from a user's history, listed in GetContestHistoryResponse and returned in
 * GetContestResultResponse. Its team, points and point-calculation data use GroupsConfig,
 * LeaderBoardPoints and PtsCalculationOptions rather than the DTO twins used by
 * DetailedContestInfoDTO and ContestUserDTO.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class UserContestHistoryDTO
    {
        [JsonProperty("balancePrize")]
        public double? BalancePrize;

        [JsonProperty("contestEndDate")]
        public long? ContestEndDate;

        /// <summary>
        /// ContestId, Place and Rewarded are non-nullable, so a missing key reads as 0 or false; Id
        /// here is a string while UserId is a long.
        /// </summary>
        [JsonProperty("contestId")]
        public long ContestId;

        [JsonProperty("contestName")]
        public string ContestName;

        [JsonProperty("contestStartDate")]
        public long? ContestStartDate;

        [JsonProperty("id")]
        public string Id;

        [JsonProperty("leaderBoardPoints")]
        public LeaderBoardPoints LeaderBoardPoints;

        [JsonProperty("levelGroupId")]
        public long? LevelGroupId;

        [JsonProperty("levelGroupMaxLevel")]
        public int? LevelGroupMaxLevel;

        [JsonProperty("levelGroupMinLevel")]
        public int? LevelGroupMinLevel;

        [JsonProperty("place")]
        public int Place;

        [JsonProperty("prizeCurrency")]
        public string PrizeCurrency;

        [JsonProperty("ptsCalculationOptions")]
        public PtsCalculationOptions PtsCalculationOptions;

        /// <summary>
        /// Reward and BalancePrize are separate nullable doubles and Rewarded is its own flag;
        /// nothing here ties one to another.
        /// </summary>
        [JsonProperty("reward")]
        public double? Reward;

        [JsonProperty("rewarded")]
        public bool Rewarded;

        [JsonProperty("score")]
        public long? Score;

        [JsonProperty("socialGiftToken")]
        public string SocialGiftToken;

        [JsonProperty("team")]
        public int? Team;

        [JsonProperty("teamConfig")]
        public GroupsConfig TeamConfig;

        [JsonProperty("toDelete")]
        public bool? ToDelete;

        [JsonProperty("totalContestUsers")]
        public int? TotalContestUsers;

        [JsonProperty("totalPrizePool")]
        public double? TotalPrizePool;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("userId")]
        public long? UserId;
    }
}
