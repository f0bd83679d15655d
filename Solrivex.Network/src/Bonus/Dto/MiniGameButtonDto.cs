/*
 * One mini game button with an index, a type string, an optional numeric value, and params as
 * MapEntryStringValue entries.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MiniGameButtonDto
    {
        [JsonProperty("index")]
        public int? Index;

        [JsonProperty("params")]
        public List<MapEntryStringValue> Params;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("value")]
        public double? Value;

    }

}
