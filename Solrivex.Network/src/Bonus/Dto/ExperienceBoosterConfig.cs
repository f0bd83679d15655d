/*
 * One experience booster option read from JSON, with a type string, a nullable duration stored as
 * a long and a nullable multiplier.
 */
using System;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class ExperienceBoosterConfig
    {
        [JsonProperty(PropertyName = "type")]
        public string Type;
        [JsonProperty(PropertyName = "durationMs")]
        public long? DurationMs;
        [JsonProperty(PropertyName = "multiplier")]
        public double? Multiplier;
    }
}
