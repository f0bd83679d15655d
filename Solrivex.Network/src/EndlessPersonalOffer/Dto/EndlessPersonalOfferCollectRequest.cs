/*
 * Request body for collecting a reward; its one nullable offer id is sent as
 * endlessPersonalOfferId.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.EndlessPersonalOffer.Dto
{
    public class EndlessPersonalOfferCollectRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "endlessPersonalOfferId")]
        public long? EndlessPersonalOfferId;
    }
}
