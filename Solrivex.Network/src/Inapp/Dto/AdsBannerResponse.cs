/*
 * Wraps the banner list that listAdsBanners returns under the JSON key banners.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class AdsBannerResponse
    {   [JsonProperty("banners")]
        public List<AdsBannerDTO> Banners;
    }
}
