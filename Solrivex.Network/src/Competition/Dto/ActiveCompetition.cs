using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Competition.Dto;

namespace Solrivex.Network.Api.Competition.Dto
{
    /// <summary>
    ///  Active Competition
    /// </summary>
    public class ActiveCompetition
    {
        /// <summary>
        ///  All tasks configured for the competition
        /// </summary>
        [JsonProperty(PropertyName = "tasks")]
        public List<CompetitionTask> Tasks { get; set; }

        /// <summary>
        ///  Competition time to end (in milliseconds)
        /// </summary>
        [JsonProperty(PropertyName = "timeToEnd")]
        public System.Nullable<long> TimeToEnd { get; set; }

        /// <summary>
        ///  If user completed the competition successfully
        /// </summary>
        [JsonProperty(PropertyName = "contributed")]
        public System.Nullable<bool> Contributed { get; set; }

        /// <summary>
        ///  Competition icon resource URI location
        /// </summary>
        [JsonProperty(PropertyName = "iconResourceUri")]
        public string IconResourceUri { get; set; }

        /// <summary>
        ///  Win popup resource URI location
        /// </summary>
        [JsonProperty(PropertyName = "winPopupResourceUri")]
        public string WinPopupResourceUri { get; set; }

        /// <summary>
        ///  All rewards configured for the competition
        /// </summary>
        [JsonProperty(PropertyName = "rewards")]
        public List<CompetitionRewardConfig> Rewards { get; set; }

        /// <summary>
        ///  Competition end time (epoch in milliseconds)
        /// </summary>
        [JsonProperty(PropertyName = "endTime")]
        public System.Nullable<long> EndTime { get; set; }

        /// <summary>
        ///  Competition identifier
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Nullable<long> Id { get; set; }
    }
}
