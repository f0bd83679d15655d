/*
 * Lists users with their subscriptions, one UserWithSubscriptionsDTO per element of the
 * "userWithSubscriptions" array.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class SubscriptionsByUserResponse
    {
        [JsonProperty("userWithSubscriptions")]
        public List<UserWithSubscriptionsDTO> UserWithSubscriptions;
    }
}
