/*
 * Maps the full fishing state snapshot. It covers the album, the rounds with the current round id,
 * hook counts and the daily hook allowance, the missions, timing, and the qualifying bet totals.
 * Payment, piggy-bank and compensation details are attached as nested objects. Numeric and flag
 * fields are nullable, so a key the server omits stays null rather than reading as zero or false.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingStateDTO
    {
        [Newtonsoft.Json.JsonProperty("album")]
        public FishingAlbumDTO Album;
        [Newtonsoft.Json.JsonProperty("campaignId")]
        public long? CampaignId;
        /// <summary>
        /// Integer id, the same type as FishingRoundStateDTO.Id in the Rounds list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("currentRoundId")]
        public int? CurrentRoundId;
        [Newtonsoft.Json.JsonProperty("dailyHooks")]
        public FishingDailyHooksDTO DailyHooks;
        [Newtonsoft.Json.JsonProperty("grandPrize")]
        public double? GrandPrize;
        [Newtonsoft.Json.JsonProperty("headlinePiggyBankInfo")]
        public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo;
        [Newtonsoft.Json.JsonProperty("hooks")]
        public List<FishingHookDTO> Hooks;
        [Newtonsoft.Json.JsonProperty("missionsState")]
        public FishingMissionsStateDTO MissionsState;
        /// <summary>
        /// Uses the wrapper type from this namespace, which pairs the payment options with a source
        /// string.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("paymentOptionsWrapper")]
        public SourceAwarePaymentOptionsWrapperDTO PaymentOptionsWrapper;
        [Newtonsoft.Json.JsonProperty("qb")]
        public double? Qb;
        [Newtonsoft.Json.JsonProperty("rewardCompensation")]
        public CompensationDTO RewardCompensation;
        [Newtonsoft.Json.JsonProperty("rewarded")]
        public bool? Rewarded;
        [Newtonsoft.Json.JsonProperty("rounds")]
        public List<FishingRoundStateDTO> Rounds;
        [Newtonsoft.Json.JsonProperty("timeToEnd")]
        public long? TimeToEnd;
        [Newtonsoft.Json.JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;
    }
}
