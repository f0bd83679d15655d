/*
 * Pairs a UserDTO with its subscriptions given as plain strings, not as SubscriptionInfoDTO
 * objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class UserWithSubscriptionsDTO
    {
        [JsonProperty("subscriptions")]
        public List<string> Subscriptions;
        [JsonProperty("user")]
        public UserDTO User;
    }
}
