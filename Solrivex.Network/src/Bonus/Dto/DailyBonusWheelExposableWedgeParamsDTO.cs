/*
 * Optional count, multiplier and round for a wedge; count and round are 64-bit, and each stays
 * null when omitted.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelExposableWedgeParamsDTO
    {
        [JsonProperty("count")]
        public long? Count;

        [JsonProperty("multiplier")]
        public double? Multiplier;

        [JsonProperty("round")]
        public long? Round;

    }

}
