/*
 * One experience booster option: a duration held as a long, a multiplier, and a type string, all
 * optional.
 */
using System;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class ExperienceBoosterConfigDTO
    {
        [JsonProperty("durationMs")]
        public long? DurationMs;

        [JsonProperty("multiplier")]
        public double? Multiplier;

        [JsonProperty("type")]
        public string Type;

    }

}
