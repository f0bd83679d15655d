using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  A DTO that contains the information of a team in a contest
    /// </summary>
    public class ContestTeamInfo
    {
        /// <summary>
        /// Team player count; null when absent.
        /// </summary>
        [JsonProperty(PropertyName = "players")]
        public System.Nullable<int> Players { get; set; }

        /// <summary>
        /// Null when the server does not say whether the user is in this team.
        /// </summary>
        [JsonProperty(PropertyName = "userInTeam")]
        public System.Nullable<bool> UserInTeam { get; set; }

        /// <summary>
        /// Nullable team win total.
        /// </summary>
        [JsonProperty(PropertyName = "win")]
        public System.Nullable<double> Win { get; set; }

        /// <summary>
        /// Nullable team points.
        /// </summary>
        [JsonProperty(PropertyName = "pts")]
        public System.Nullable<double> Pts { get; set; }

        /// <summary>
        /// Team number, matching DetailedContestInfo.Teams entries.
        /// </summary>
        [JsonProperty(PropertyName = "team")]
        public System.Nullable<int> Team { get; set; }
    }
}
