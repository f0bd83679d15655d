using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  defines how many winners will be returned by get contest result
    /// </summary>
    public class WinnersConfig
    {
        /// <summary>
        /// Parameters used to calculate the winners.
        /// </summary>
        [JsonProperty(PropertyName = "winnersConfigParams")]
        public WinnersConfigParams WinnersConfigParams { get; set; }

        /// <summary>
        /// JsonMap declares no members, so any ratio values under this field are lost.
        /// </summary>
        [JsonProperty(PropertyName = "prizeRatios")]
        public JsonMap PrizeRatios { get; set; }

        /// <summary>
        /// Nullable elements, so the list can hold nulls that callers must skip.
        /// </summary>
        [JsonProperty(PropertyName = "winners")]
        public List<System.Nullable<int>> Winners { get; set; }
    }
}
