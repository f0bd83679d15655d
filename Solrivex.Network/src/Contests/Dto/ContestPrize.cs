using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    /// Prize for one contest place.
    /// </summary>
    public class ContestPrize
    {
        /// <summary>
        ///  place for the prize
        /// </summary>
        [JsonProperty(PropertyName = "place")]
        public System.Nullable<int> Place { get; set; }

        /// <summary>
        ///  the value of the prize
        /// </summary>
        [JsonProperty(PropertyName = "balanceBonus")]
        public double BalanceBonus { get; set; }

        /// <summary>
        ///  prize's unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Nullable<long> Id { get; set; }
    }
}
