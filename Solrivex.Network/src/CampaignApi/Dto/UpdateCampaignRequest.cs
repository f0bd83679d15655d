/*
 * Request for UpdateCampaign: the base request fields plus a disable flag and a period string.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CampaignApi.Dto
{
    public class UpdateCampaignRequest : BaseRequest
    {
        [JsonProperty("disableCampaign")]
        public bool? DisableCampaign;

        [JsonProperty("period")]
        public string Period;
    }
}
