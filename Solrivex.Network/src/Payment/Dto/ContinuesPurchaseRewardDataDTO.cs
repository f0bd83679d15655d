/*
 * Reward figures of a continues-purchase collect: coins, a USD amount and loyalty points, all
 * doubles that read null when the server omits them.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class ContinuesPurchaseRewardDataDTO
    {
        [JsonProperty("amountCoins")]
        public double? AmountCoins;
        [JsonProperty("amountUsd")]
        public double? AmountUsd;
        [JsonProperty("loyaltyPoints")]
        public double? LoyaltyPoints;
    }
}
