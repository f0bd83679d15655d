/*
 * One wheel round: a nullable round number and its list of DailyBonusWheelExposableWedgeDTO
 * wedges.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class WheelsDTO
    {
        [JsonProperty("round")]
        public int? Round;

        [JsonProperty("wedges")]
        public List<DailyBonusWheelExposableWedgeDTO> Wedges;
    }
}
