/*
 * Extends the base request with nullable campaign and config ids; CollectTournamentReward is the
 * call that sends it.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class TournamentIdRequest : BaseRequest
    {
        [JsonProperty("campaignId")]
        public long? CampaignId;

        [JsonProperty("configId")]
        public long? ConfigId;
    }
}
