/*
 * Holds a campaign type, a resource URL string, a list of CRMCampaignTaskStateResponse task states
 * and a nullable time-to-end value.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class SpinnerWinnerCRMCampaignProgressDTO
    {
        [JsonProperty("campaignType")]
        public string CampaignType;
        [JsonProperty("resourceUrl")]
        public string ResourceUrl;
        [JsonProperty("tasks")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Common.Dto.CRMCampaignTaskStateResponse> Tasks;
        [JsonProperty("timeToEnd")]
        public System.Nullable<long> TimeToEnd;
    }
}
