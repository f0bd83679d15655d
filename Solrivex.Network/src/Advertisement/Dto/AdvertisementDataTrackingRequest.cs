/*
 * Body for TrackAdvertisementAttributes: the BaseRequest fields plus the attribution entries, sent
 * as advAttributionInfoList.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Advertisement.Dto
{
    public class AdvertisementDataTrackingRequest : BaseRequest
    {
        [JsonProperty("advAttributionInfoList")]
        public List<AdvertisementProviderTrackableDataInfo> AdvAttributionInfoList;
    }
}
