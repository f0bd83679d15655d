/*
 * Subscription info reply: a subscription list, the benefit configuration, and a nullable flag for
 * whether a subscription existed before.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class SubscriptionInfoResponse
    {
        [JsonProperty("benefitConfig")]
        public SubscriptionBenefitConfigDTO BenefitConfig;
        [JsonProperty("hadSubscriptionBefore")]
        public bool? HadSubscriptionBefore;
        [JsonProperty("subscriptions")]
        public List<SubscriptionInfoDTO> Subscriptions;
    }
}
