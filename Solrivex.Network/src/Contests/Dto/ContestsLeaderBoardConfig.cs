/*
 * Carries leaderboard settings read from JSON; each nullable field stays null when its key is
 * absent from the payload.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class ContestsLeaderBoardConfig
    {
        [JsonProperty(PropertyName = "allowSaUsers")]
        public System.Nullable<bool> AllowSaUsers { get; set; }

        /// <summary>
        /// SimpleConfig can itself hold another SimpleConfig, so this value may be a nested chain.
        /// </summary>
        [JsonProperty(PropertyName = "defaultValue")]
        public SimpleConfig DefaultValue { get; set; }

        [JsonProperty(PropertyName = "minLevel")]
        public System.Nullable<int> MinLevel { get; set; }

        [JsonProperty(PropertyName = "configType")]
        public string ConfigType { get; set; }

        /// <summary>
        /// Each entry pairs a special place or top percentile with a multiplier, mirroring the
        /// fields of LeaderBoardPointsDto.
        /// </summary>
        [JsonProperty(PropertyName = "percentileMultipliers")]
        public List<PercentileMultiplier> PercentileMultipliers { get; set; }

        [JsonProperty(PropertyName = "minMultiplier")]
        public System.Nullable<double> MinMultiplier { get; set; }
    }
}
