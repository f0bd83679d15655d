/*
 * Deserializes the ads-available payload: ad entries plus a count and a reward, each null when the
 * JSON omits it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class AdsAvailableDTO
    {
        [JsonProperty("ads")]
        public List<AdsAvailableEntry> Ads;

        [JsonProperty("collectionsLeft")]
        public long? CollectionsLeft;

        [JsonProperty("reward")]
        public double? Reward;
    }
}
