/*
 * Pairs a nullable index with a nullable round number, each null when its key is absent.
 */
using System;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class RollIndex
    {
        [JsonProperty(PropertyName = "index")]
        public int? Index;
        [JsonProperty(PropertyName = "round")]
        public int? Round;
    }
}
