/*
 * Deserializes the whole farm state, which three farm service calls return directly and reward
 * responses carry nested: campaign, timing and cash values, the payment option wrapper, and the
 * crop list that in turn holds each crop's stages. Every field is nullable or a reference, so any
 * key the server omits stays null.
 */
#region

using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

#endregion


namespace Solrivex.Network.Api.Farm.Dto
{
    public class FarmOfFunStateDTO
    {
        [JsonProperty("backgroundType")]
        public string BackgroundType;

        [JsonProperty("campaignId")]
        public long? CampaignId;

        [JsonProperty("cashValue")]
        public double? CashValue;

        /// <summary>
        /// Null when the key is missing, so check it before iterating.
        /// </summary>
        [JsonProperty("crops")]
        public List<FarmOfFunCropStateDTO> Crops;

        [JsonProperty("currentGrandRound")]
        public int? CurrentGrandRound;

        [JsonProperty("cycleId")]
        public int? CycleId;

        [JsonProperty("dailyBonusExist")]
        public bool? DailyBonusExist;

        [JsonProperty("dailyFarmCashCount")]
        public double? DailyFarmCashCount;

        [JsonProperty("fenceType")]
        public string FenceType;

        [JsonProperty("grandPrize")]
        public double? GrandPrize;

        [JsonProperty("paymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

        [JsonProperty("timeCampaign")]
        public long? TimeCampaign;

        /// <summary>
        /// Unlike the numeric long time fields around it, this one is kept as a raw string and is
        /// not parsed here.
        /// </summary>
        [JsonProperty("timeEst")]
        public string TimeEst;

        [JsonProperty("timeToCampaignEnd")]
        public long? TimeToCampaignEnd;

        [JsonProperty("timeToWeekEnd")]
        public long? TimeToWeekEnd;

        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;

        [JsonProperty("userId")]
        public long? UserId;
    }
}
