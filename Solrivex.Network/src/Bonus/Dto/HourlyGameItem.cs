/*
 * One game item with a float chance, an integer multiplier, and a list of reward amounts that may
 * contain nulls.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class HourlyGameItem
    {
        [JsonProperty("chance")]
        public float? Chance;

        [JsonProperty("multiplier")]
        public int? Multiplier;

        [JsonProperty("rewards")]
        public List<double?> Rewards;

    }

}
