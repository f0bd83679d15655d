/*
 * A wheel wedge with a type string, an optional numeric value, and a
 * DailyBonusWheelExposableWedgeParamsDTO holding count, multiplier and round.
 */
using System;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelExposableWedgeDTO
    {
        [JsonProperty("params")]
        public DailyBonusWheelExposableWedgeParamsDTO Params;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("value")]
        public double? Value;

    }

}
