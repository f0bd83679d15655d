/*
 * One purchasable item of the offer, with price, contribution points, store product id, reward
 * list and custom parameters as string map entries.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.EndlessPersonalOffer.Dto
{
    public class EndlessPersonalOfferItemDto
    {
        [JsonProperty(PropertyName = "contributionPoints")]
        public double? ContributionPoints;
        [JsonProperty(PropertyName = "customParams")]
        public List<MapEntryStringValue> CustomParams;
        [JsonProperty(PropertyName = "id")]
        public long? Id;
        [JsonProperty(PropertyName = "price")]
        public double? Price;
        [JsonProperty(PropertyName = "providerProductId")]
        public string ProviderProductId;
        /// <summary>
        /// An int?, not a bool, so callers compare it numerically; it stays null when the field is
        /// missing.
        /// </summary>
        [JsonProperty(PropertyName = "rewarded")] 
        public int? Rewarded;
        [JsonProperty(PropertyName = "rewards")] 
        public List<EndlessPersonalOfferItemRewardDto> Rewards;
    }
}
