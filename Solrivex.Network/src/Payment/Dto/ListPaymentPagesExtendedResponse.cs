/*
 * Combines a PaymentPageResponse with daily reward bonus data in one response; either part reads
 * null when its key is absent.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class ListPaymentPagesExtendedResponse
    {
        [JsonProperty("dailyRewardBonusesResponse")]
        public DailyRewardBonusesDTO DailyRewardBonusesResponse;

        [JsonProperty("paymentPageResponse")]
        public PaymentPageResponse PaymentPageResponse;
    }
}
