/*
 * Holds one in-app message: its action and parameters, where and how it appears, which resource it
 * shows, and its start and end times.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class InAppMessageDTO
    {
        [JsonProperty("action")]
        public string Action;

        [JsonProperty("actionParams")]
        public List<KeyValueActionParam_String> ActionParams;

        [JsonProperty("appearanceLocation")]
        public string AppearanceLocation;

        [JsonProperty("appearanceType")]
        public string AppearanceType;

        [JsonProperty("endTimeMillisUtc")]
        public long? EndTimeMillisUtc;

        [JsonProperty("id")]
        public int? Id;

        [JsonProperty("resourceLocation")]
        public string ResourceLocation;

        [JsonProperty("resourceType")]
        public string ResourceType;

        /// <summary>
        /// Every field is nullable or a reference, so a missing JSON key gives null; a null
        /// UseClientTimeZone is distinct from false.
        /// </summary>
        [JsonProperty("startTimeMillisUtc")]
        public long? StartTimeMillisUtc;

        [JsonProperty("useClientTimeZone")]
        public bool? UseClientTimeZone;
    }
}
