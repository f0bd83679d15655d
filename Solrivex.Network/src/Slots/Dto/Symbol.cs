/*
 * Describes one symbol: its id, type, custom name, stacked count, FeatureParametrs block, and four
 * gains lists held as nullable integers.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class Symbol
    {
        [JsonProperty("customName")]
        public string CustomName;
        [JsonProperty("featureParametrs")]
        public Solrivex.Network.Api.Slots.Dto.FeatureParametrs FeatureParametrs;
        /// <summary>
        /// The four gains lists are independent, and each may be null or any length. Code that
        /// indexes one list by another's position must check bounds first.
        /// </summary>
        [JsonProperty("freeSpinGains")]
        public System.Collections.Generic.List<System.Nullable<int>> FreeSpinGains;
        [JsonProperty("freeSpinTypeGains")]
        public System.Collections.Generic.List<System.Nullable<int>> FreeSpinTypeGains;
        [JsonProperty("gains")]
        public System.Collections.Generic.List<System.Nullable<int>> Gains;
        [JsonProperty("id")]
        public System.Nullable<int> Id;
        [JsonProperty("stacked")]
        public System.Nullable<int> Stacked;
        [JsonProperty("type")]
        public string Type;
        [JsonProperty("typeGains")]
        public System.Collections.Generic.List<System.Nullable<int>> TypeGains;
    }
}
