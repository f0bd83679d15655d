/*
 * One wheel for a nullable round, holding its wedges as a list in the order the JSON array sends
 * them.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class Wheels
    {
        [JsonProperty(PropertyName = "wedges")]
        public List<Solrivex.Network.Api.Bonus.Dto.DailyBonusWheelExposableWedge> Wedges;
        [JsonProperty(PropertyName = "round")]
        public int? Round;
    }
}
