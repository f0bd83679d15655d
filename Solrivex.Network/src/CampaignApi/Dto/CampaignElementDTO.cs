/*
 * Maps one campaign element from JSON; the nullable Id and Order stay null when their key is
 * absent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CampaignApi.Dto
{
    public class CampaignElementDTO
    {
        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("order")]
        public int? Order;

        [JsonProperty("subType")]
        public string SubType;

        [JsonProperty("type")]
        public string Type;
    }
}
