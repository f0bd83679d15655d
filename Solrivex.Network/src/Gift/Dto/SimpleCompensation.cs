/*
 * Groups compensation gifts with display settings, trigger parameters and key-value params. Params
 * uses the same MapEntryStringValue type as CompensationGift.Params.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Gift.Dto
{
    public class SimpleCompensation
    {
        [JsonProperty(PropertyName = "gifts")]
        public List<CompensationGift> Gifts { get; set; }

        [JsonProperty(PropertyName = "displayType")]
        public string DisplayType { get; set; }

        [JsonProperty(PropertyName = "triggerParams")]
        public List<ActionExtraParams> TriggerParams { get; set; }

        [JsonProperty(PropertyName = "params")]
        public List<MapEntryStringValue> Params { get; set; }

        [JsonProperty(PropertyName = "imageLocation")]
        public string ImageLocation { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// A plain long, so a missing key reads as 0 and a JSON null makes deserialization fail.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }
    }
}
