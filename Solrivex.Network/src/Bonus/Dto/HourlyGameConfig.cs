/*
 * Game setup listing HourlyGameItem entries plus optional integer bounds for multiplier and
 * reward, and a single multiplier value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class HourlyGameConfig
    {
        [JsonProperty("gameItems")]
        public List<HourlyGameItem> GameItems;

        /// <summary>
        /// Bounds are stored as received; nothing here checks that a minimum does not exceed its
        /// maximum.
        /// </summary>
        [JsonProperty("maxMultiplier")]
        public int? MaxMultiplier;

        [JsonProperty("maxReward")]
        public int? MaxReward;

        [JsonProperty("minMultiplier")]
        public int? MinMultiplier;

        [JsonProperty("minReward")]
        public int? MinReward;

        [JsonProperty("multiplier")]
        public int? Multiplier;

    }

}
