using System;
using System.Linq;
using Newtonsoft.Json;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  Response for historical contest user requests
    /// </summary>
    public class UserContestHistory
    {
        /// <summary>
        ///  User's social network id which is unique in social but not in applicative scope (should be used only for facebook, null for direct users).
        /// </summary>
        [JsonProperty(PropertyName = "socialGiftToken")]
        public string SocialGiftToken { get; set; }

        /// <summary>
        ///  The minimum required level of the users, which are able to participate in the contest
        /// </summary>
        [JsonProperty(PropertyName = "levelGroupMinLevel")]
        public System.Nullable<int> LevelGroupMinLevel { get; set; }

        /// <summary>
        ///  User's unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public System.Nullable<long> UserId { get; set; }

        /// <summary>
        /// Team settings for the contest; null if the user played without a team.
        /// </summary>
        [JsonProperty(PropertyName = "teamConfig")]
        public GroupsConfig TeamConfig { get; set; }

        /// <summary>
        /// Currency of the prize as a free string.
        /// </summary>
        [JsonProperty(PropertyName = "prizeCurrency")]
        public string PrizeCurrency { get; set; }

        /// <summary>
        ///  Has the user received his price?
        /// </summary>
        [JsonProperty(PropertyName = "rewarded")]
        public bool Rewarded { get; set; }

        /// <summary>
        ///  Object id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        ///  The maximum required level of the users, which are able to participate in the contest
        /// </summary>
        [JsonProperty(PropertyName = "levelGroupMaxLevel")]
        public System.Nullable<int> LevelGroupMaxLevel { get; set; }

        /// <summary>
        ///  The name of the type of the contest based on enum ContestNameType, e.g. balance challenge
        /// </summary>
        [JsonProperty(PropertyName = "contestName")]
        public string ContestName { get; set; }

        /// <summary>
        ///  Contest's total score in the uint of this type of the contest
        /// </summary>
        [JsonProperty(PropertyName = "score")]
        public System.Nullable<long> Score { get; set; }

        /// <summary>
        /// Point calculation settings; null when the server omits them.
        /// </summary>
        [JsonProperty(PropertyName = "ptsCalculationOptions")]
        public PtsCalculationOptions PtsCalculationOptions { get; set; }

        /// <summary>
        /// Nullable; pairs with LevelGroupMinLevel and LevelGroupMaxLevel.
        /// </summary>
        [JsonProperty(PropertyName = "levelGroupId")]
        public System.Nullable<long> LevelGroupId { get; set; }

        /// <summary>
        /// Contest type as a free string.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Leaderboard points; null when not provided.
        /// </summary>
        [JsonProperty(PropertyName = "leaderBoardPointsDto")]
        public LeaderBoardPointsDto LeaderBoardPointsDto { get; set; }

        /// <summary>
        /// Nullable prize amount; read as "no value" rather than zero when absent.
        /// </summary>
        [JsonProperty(PropertyName = "balancePrize")]
        public System.Nullable<double> BalancePrize { get; set; }

        /// <summary>
        /// Null when absent; cannot be told apart from an unknown count.
        /// </summary>
        [JsonProperty(PropertyName = "totalContestUsers")]
        public System.Nullable<int> TotalContestUsers { get; set; }

        /// <summary>
        /// Nullable total; a missing pool stays null.
        /// </summary>
        [JsonProperty(PropertyName = "totalPrizePool")]
        public System.Nullable<double> TotalPrizePool { get; set; }

        /// <summary>
        ///  Contest's end date
        /// </summary>
        [JsonProperty(PropertyName = "contestEndDate")]
        public System.Nullable<long> ContestEndDate { get; set; }

        /// <summary>
        ///  true if this is an old contest that needs to be deleted from the db (due to it's size)
        /// </summary>
        [JsonProperty(PropertyName = "toDelete")]
        public System.Nullable<bool> ToDelete { get; set; }

        /// <summary>
        ///  Contest's unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "contestId")]
        public long ContestId { get; set; }

        /// <summary>
        ///  Contest's start date
        /// </summary>
        [JsonProperty(PropertyName = "contestStartDate")]
        public System.Nullable<long> ContestStartDate { get; set; }

        /// <summary>
        ///  Contest's place
        /// </summary>
        [JsonProperty(PropertyName = "place")]
        public int Place { get; set; }

        /// <summary>
        ///  User's Team
        /// </summary>
        [JsonProperty(PropertyName = "team")]
        public System.Nullable<int> Team { get; set; }

        /// <summary>
        ///  Prize coins
        /// </summary>
        [JsonProperty(PropertyName = "reward")]
        public System.Nullable<double> Reward { get; set; }
    }
}
