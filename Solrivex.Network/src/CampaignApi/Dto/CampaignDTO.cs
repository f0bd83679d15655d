/*
 * Holds one campaign read from JSON: its elements, a disabled flag and mode, id, name and a
 * FromTs/ToTs pair. Nullable fields stay null when a key is missing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CampaignApi.Dto
{
    public class CampaignDTO
    {
        [JsonProperty("campaignElements")]
        public List<CampaignElementDTO> CampaignElements;

        [JsonProperty("disabled")]
        public bool? Disabled;

        [JsonProperty("disabledMode")]
        public string DisabledMode;

        [JsonProperty("fromTs")]
        public long? FromTs;

        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("name")]
        public string Name;

        [JsonProperty("toTs")]
        public long? ToTs;
    }
}
