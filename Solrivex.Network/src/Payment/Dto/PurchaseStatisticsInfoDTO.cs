/*
 * Three purchase counters returned with a finished purchase: a total count, a campaign count and a
 * campaignPPCoins count, each a nullable long.
 */
using Newtonsoft.Json;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class PurchaseStatisticsInfoDTO
    {
        [JsonProperty("campaignPPCoinsPurchaseCount")]
        public long? CampaignPPCoinsPurchaseCount;
        [JsonProperty("campaignPurchaseCount")]
        public long? CampaignPurchaseCount;
        [JsonProperty("totalPurchaseCount")]
        public long? TotalPurchaseCount;
    }
}
