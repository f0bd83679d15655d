/*
 * Offer state returned by GetCurrentState and also embedded in the collected-reward response,
 * holding campaign and config ids, image variants, items, trigger parameters and timing flags.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.EndlessPersonalOffer.Dto
{
    public class EndlessPersonalOfferDto
    {
        [JsonProperty(PropertyName = "campaignId")]
        public long? CampaignId;
        [JsonProperty(PropertyName = "configId")]
        public long? ConfigId;
        [JsonProperty(PropertyName = "images")]
        public List<EndlessPersonalOfferImageDto> Images;
        [JsonProperty(PropertyName = "items")]
        public List<EndlessPersonalOfferItemDto> Items;
        /// <summary>
        /// Nullable int, so a response without nextRewardedItem leaves this null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "nextRewardedItem")]
        public int? NextRewardedItem;
        [JsonProperty(PropertyName = "showInInbox")]
        public bool? ShowInInbox;
        [JsonProperty(PropertyName = "timeToEnd")]
        public long? TimeToEnd;
        [JsonProperty(PropertyName = "triggerParams")]
        public List<ActionExtraParamsDTO> TriggerParams;
        [JsonProperty(PropertyName = "userId")]
        public long? UserId;
    }
}
