/*
 * Outcome of finishing a purchase, as found in FinishPurchasesResponse: the purchase transaction,
 * the user, counters and statistics, plus optional side results such as a daily draw, a
 * continues-purchase card, a contribution, extra rewards and an alternative payment option. Each
 * reference field reads null when its key is missing, so callers check before use.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class FinishedPurchaseDTO
    {
        [JsonProperty("additionalData")]
        public AdditionalDataDTO AdditionalData;
        [JsonProperty("alternativeOption")]
        public PaymentOptionDTO AlternativeOption;
        /// <summary>
        /// Nullable bool: null means the key was absent, which is distinct from false.
        /// </summary>
        [JsonProperty("completedNow")]
        public bool? CompletedNow;
        [JsonProperty("contribution")]
        public UserContributionDTO Contribution;
        [JsonProperty("cpCardData")]
        public ContinuesPurchaseCardDataDTO CpCardData;
        [JsonProperty("dailyDraw")]
        public DailyDrawDTO DailyDraw;
        [JsonProperty("extraRewards")]
        public List<UserRewardDTO> ExtraRewards;
        [JsonProperty("purchaseStatistics")]
        public PurchaseStatisticsInfoDTO PurchaseStatistics;
        [JsonProperty("purchaseTransaction")]
        public PurchaseTransactionDTO PurchaseTransaction;
        [JsonProperty("totalPurchases")]
        public int? TotalPurchases;
        [JsonProperty("user")]
        public UserDTO User;
    }
}
