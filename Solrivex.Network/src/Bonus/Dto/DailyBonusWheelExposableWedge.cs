/*
 * One wheel wedge, made of a type string, a nested params object and a nullable numeric value.
 */
using System;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusWheelExposableWedge
    {
        [JsonProperty(PropertyName = "type")]
        public string Type;
        /// <summary>
        /// This is null when the params key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "params")]
        public Solrivex.Network.Api.Bonus.Dto.DailyBonusWheelExposableWedgeParams Params;
        [JsonProperty(PropertyName = "value")]
        public double? Value;
    }
}
