/*
 * Describes one contest as the server reports it: its timing, prize setup, teams, level groups and
 * the current user's standing, all mapped from JSON keys by Newtonsoft.Json. Nested DTOs such as
 * ContestUser, WinnersConfig, PtsCalculationOptions and ContestTeamInfo carry the sub-objects, and
 * each List is filled from a JSON array. Plain value fields (UsersCount, Id, TotalWin, ContestEnd,
 * TimeMsToEnd, ContestStart) keep 0 when their key is missing, and a JSON null for them makes
 * deserialization fail. The nullable fields stay null instead.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class DetailedContestInfo
    {
        /// <summary>
        /// A plain int, so a missing key reads as 0 and can't be told apart from a contest with no
        /// users.
        /// </summary>
        [JsonProperty(PropertyName = "usersCount")]
        public int UsersCount { get; set; }

        [JsonProperty(PropertyName = "teamsConfig")]
        public List<GroupsConfig> TeamsConfig { get; set; }

        [JsonProperty(PropertyName = "prizeCurrency")]
        public string PrizeCurrency { get; set; }

        /// <summary>
        /// The requesting user's own entry, in the same ContestUser shape used for winners and
        /// opponents.
        /// </summary>
        [JsonProperty(PropertyName = "contestUser")]
        public ContestUser ContestUser { get; set; }

        /// <summary>
        ///  Contest's unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        /// <summary>
        ///  Machines supporting this contest
        /// </summary>
        [JsonProperty(PropertyName = "machines")]
        public List<string> Machines { get; set; }

        [JsonProperty(PropertyName = "segmentId")]
        public System.Nullable<int> SegmentId { get; set; }

        [JsonProperty(PropertyName = "ptsCalculationOptions")]
        public PtsCalculationOptions PtsCalculationOptions { get; set; }

        /// <summary>
        ///  Type of the Contest
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Level bands, each with a nullable MinLevel and MaxLevel and its own DefaultPrizeTotal.
        /// </summary>
        [JsonProperty(PropertyName = "levelGroups")]
        public List<LevelGroupContestConfig> LevelGroups { get; set; }

        /// <summary>
        ///  Total prize fund
        /// </summary>
        [JsonProperty(PropertyName = "totalWin")]
        public double TotalWin { get; set; }

        [JsonProperty(PropertyName = "prizeMultiplier")]
        public System.Nullable<double> PrizeMultiplier { get; set; }

        /// <summary>
        ///  weather DwhContestStarted event was sent to DWH or not for this contest config
        /// </summary>
        [JsonProperty(PropertyName = "dwhEventSent")]
        public System.Nullable<bool> DwhEventSent { get; set; }

        [JsonProperty(PropertyName = "contestConfigId")]
        public System.Nullable<long> ContestConfigId { get; set; }

        /// <summary>
        /// This holds the winner counts and their calculation parameters, plus PrizeRatios as a
        /// JsonMap, which has no members.
        /// </summary>
        [JsonProperty(PropertyName = "winnersConfig")]
        public WinnersConfig WinnersConfig { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "includesCurrentUser")]
        public System.Nullable<bool> IncludesCurrentUser { get; set; }

        [JsonProperty(PropertyName = "useForLeaderboard")]
        public System.Nullable<bool> UseForLeaderboard { get; set; }

        /// <summary>
        /// ContestEnd, ContestStart and TimeMsToEnd are plain longs, unlike the nullable timestamps
        /// in the other contest DTOs, so they are never null.
        /// </summary>
        [JsonProperty(PropertyName = "contestEnd")]
        public long ContestEnd { get; set; }

        /// <summary>
        /// The elements are nullable ints, so single entries in the JSON array may be null.
        /// </summary>
        [JsonProperty(PropertyName = "teams")]
        public List<System.Nullable<int>> Teams { get; set; }

        /// <summary>
        ///  Time until the timeMsToEnd
        /// </summary>
        [JsonProperty(PropertyName = "timeMsToEnd")]
        public long TimeMsToEnd { get; set; }

        /// <summary>
        /// Per-team figures: player count, win, points, team number and whether the user is in that
        /// team.
        /// </summary>
        [JsonProperty(PropertyName = "teamsInfo")]
        public List<ContestTeamInfo> TeamsInfo { get; set; }

        [JsonProperty(PropertyName = "contestStart")]
        public long ContestStart { get; set; }

        [JsonProperty(PropertyName = "runWithGroup")]
        public System.Nullable<bool> RunWithGroup { get; set; }

        /// <summary>
        /// Each ContestPrize has a nullable Place but a plain double BalanceBonus, which defaults
        /// to 0 when absent.
        /// </summary>
        [JsonProperty(PropertyName = "prizes")]
        public List<ContestPrize> Prizes { get; set; }
    }
}
