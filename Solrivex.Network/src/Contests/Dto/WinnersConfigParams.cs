/*
 * Parameter lists for the winners calculation. Each list comes from a JSON array of nullable
 * numbers, so any element may be null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  defines how the winners in that result are calculated
    /// </summary>
    public class WinnersConfigParams
    {
        /// <summary>
        /// Integer counts, whereas DecreasePrizeRate and StaticPrizePool hold doubles.
        /// </summary>
        [JsonProperty(PropertyName = "participants")]
        public List<System.Nullable<int>> Participants { get; set; }

        [JsonProperty(PropertyName = "decreasePrizeRate")]
        public List<System.Nullable<double>> DecreasePrizeRate { get; set; }

        [JsonProperty(PropertyName = "winnersSubgroup")]
        public List<System.Nullable<int>> WinnersSubgroup { get; set; }

        /// <summary>
        /// This id is a nullable int, not the nullable long used by the other ids in these DTOs.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Nullable<int> Id { get; set; }

        [JsonProperty(PropertyName = "staticPrizePool")]
        public List<System.Nullable<double>> StaticPrizePool { get; set; }
    }
}
