/*
 * JSON shape of one parlay entry; every numeric field is nullable, so a key missing from the JSON
 * stays null rather than becoming zero.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Parlays.Dto {
    public class Parlay {
        /// <summary>
        /// Bets are nullable doubles, so single entries in the list may be null.
        /// </summary>
        [JsonProperty("bets")]
        public List<double?> Bets;

        [JsonProperty("description")]
        public string Description;

        [JsonProperty("resourceType")]
        public string ResourceType;

        [JsonProperty("machineId")]
        public string MachineId;

        [JsonProperty("resourceLocation")]
        public string ResourceLocation;

        [JsonProperty("skip")]
        public double? Skip;

        [JsonProperty("shortDescription")]
        public string ShortDescription;

        [JsonProperty("parlayConfigId")]
        public long? ParlayConfigId;
    }
}
