using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Competition.Dto
{
    /// <summary>
    /// One competition task, with its progress toward a goal.
    /// </summary>
    public class CompetitionTask
    {
        /// <summary>
        ///  Task progress
        /// </summary>
        [JsonProperty(PropertyName = "progress")]
        public System.Nullable<double> Progress { get; set; }

        /// <summary>
        ///  Task type
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        ///  Task's goal
        /// </summary>
        [JsonProperty(PropertyName = "goal")]
        public System.Nullable<double> Goal { get; set; }

        /// <summary>
        ///  Task's goal options
        /// </summary>
        [JsonProperty(PropertyName = "goalOptions")]
        public System.Collections.Generic.Dictionary<string, string> GoalOptions { get; set; }
    }
}
