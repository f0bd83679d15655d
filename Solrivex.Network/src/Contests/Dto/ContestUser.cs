using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  Describes Contest User
    /// </summary>
    public class ContestUser
    {
        /// <summary>
        ///  the booster end time
        /// </summary>
        [JsonProperty(PropertyName = "boosterEndTs")]
        public System.Nullable<long> BoosterEndTs { get; set; }

        /// <summary>
        ///  User ID
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }

        /// <summary>
        /// Nullable flag; null when the server omits it.
        /// </summary>
        [JsonProperty(PropertyName = "freshUser")]
        public System.Nullable<bool> FreshUser { get; set; }

        /// <summary>
        ///  Avatar ID
        /// </summary>
        [JsonProperty(PropertyName = "avatarId")]
        public string AvatarId { get; set; }

        /// <summary>
        /// Tier kept as an int here, while the tier types hold a string name.
        /// </summary>
        [JsonProperty(PropertyName = "userTier")]
        public System.Nullable<int> UserTier { get; set; }

        /// <summary>
        /// Nullable flag; null when not sent.
        /// </summary>
        [JsonProperty(PropertyName = "forceNotSocial")]
        public System.Nullable<bool> ForceNotSocial { get; set; }

        /// <summary>
        ///  Level Group ID
        /// </summary>
        [JsonProperty(PropertyName = "levelGroupId")]
        public System.Nullable<long> LevelGroupId { get; set; }

        /// <summary>
        /// Nullable flag; null when not sent.
        /// </summary>
        [JsonProperty(PropertyName = "useExtraBet")]
        public System.Nullable<bool> UseExtraBet { get; set; }

        /// <summary>
        /// Leaderboard points; null when absent.
        /// </summary>
        [JsonProperty(PropertyName = "leaderBoardPointsDto")]
        public LeaderBoardPointsDto LeaderBoardPointsDto { get; set; }

        /// <summary>
        ///  The difference between starting and ending balances.
        /// </summary>
        [JsonProperty(PropertyName = "dblScores")]
        public System.Nullable<double> DblScores { get; set; }

        /// <summary>
        ///  Used to increase the win rate and scores
        /// </summary>
        [JsonProperty(PropertyName = "boosterMultiplier")]
        public System.Nullable<int> BoosterMultiplier { get; set; }

        /// <summary>
        ///  Contest ID
        /// </summary>
        [JsonProperty(PropertyName = "contestId")]
        public System.Nullable<long> ContestId { get; set; }

        /// <summary>
        /// Non-nullable long, so a missing value reads as 0; DblScores holds the double variant.
        /// </summary>
        [JsonProperty(PropertyName = "scores")]
        public long Scores { get; set; }

        /// <summary>
        /// Friend ids; elements may be null.
        /// </summary>
        [JsonProperty(PropertyName = "friends")]
        public List<System.Nullable<long>> Friends { get; set; }

        /// <summary>
        ///  the booster start time
        /// </summary>
        [JsonProperty(PropertyName = "boosterStartTs")]
        public System.Nullable<long> BoosterStartTs { get; set; }

        /// <summary>
        ///  User name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Kept as a string, while UserId is also a string.
        /// </summary>
        [JsonProperty(PropertyName = "socialId")]
        public string SocialId { get; set; }

        /// <summary>
        /// Boosters held; null when not sent.
        /// </summary>
        [JsonProperty(PropertyName = "boostersCount")]
        public System.Nullable<int> BoostersCount { get; set; }

        /// <summary>
        ///  Value of win, coins in user's account
        /// </summary>
        [JsonProperty(PropertyName = "userWin")]
        public System.Nullable<double> UserWin { get; set; }

        /// <summary>
        ///  Ending date of the contest
        /// </summary>
        [JsonProperty(PropertyName = "contestEnd")]
        public System.Nullable<long> ContestEnd { get; set; }

        /// <summary>
        /// Non-nullable, so a missing place reads as 0.
        /// </summary>
        [JsonProperty(PropertyName = "place")]
        public int Place { get; set; }

        /// <summary>
        ///  User team
        /// </summary>
        [JsonProperty(PropertyName = "team")]
        public System.Nullable<int> Team { get; set; }
    }
}
