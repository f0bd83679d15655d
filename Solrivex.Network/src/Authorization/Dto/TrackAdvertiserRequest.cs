/*
 * Body carrying an advertiser id on top of the BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class TrackAdvertiserRequest : BaseRequest
    {
        [JsonProperty("advertiserId")]
        public string AdvertiserId;
    }
}
