/*
 * Optional count, round and multiplier for a wedge, all nullable so that absent keys stay null.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelExposableWedgeParams
    {
        [JsonProperty(PropertyName = "count")]
        public long? Count;
        [JsonProperty(PropertyName = "round")]
        public long? Round;

        [JsonProperty(PropertyName = "multiplier")]
        public double? Multiplier;
    }
}
