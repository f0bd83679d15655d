/*
 * Wraps a single AdsAvailableDTO under the key adsAvailable.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class ListAdsAvailableResponse
    {   [JsonProperty("adsAvailable")]
        public AdsAvailableDTO AdsAvailable;
    }
}
