/*
 * Same multiplier and rewards shape as HourlyGameItem, but without the chance field.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class HourlyGameItemDTO
    {
        [JsonProperty("multiplier")]
        public int? Multiplier;

        [JsonProperty("rewards")]
        public List<double?> Rewards;

    }

}
