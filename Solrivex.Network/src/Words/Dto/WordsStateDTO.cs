/*
 * The whole words-game state in one JSON object: boards with their words, bags, daily bag,
 * duplicate progress, prize amounts, timing and payment data. Every field is nullable, and a
 * missing key leaves its field null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class WordsStateDTO

    {
        [JsonProperty("bags")]
        public List<WordsBagDTO>? Bags;

        [JsonProperty("boards")]
        public List<WordsBoardDTO>? Boards;

        /// <summary>
        /// This is a plain id, so a reader finds the current board by matching it against the Id
        /// values in Boards. Nothing here checks that a match exists.
        /// </summary>
        [JsonProperty("currentBoardId")]
        public int? CurrentBoardId;

        [JsonProperty("dailyBag")]
        public WordsDailyBagDTO? DailyBag;

        [JsonProperty("duplicateInfo")]
        public WordsDuplicateDTO? DuplicateInfo;

        [JsonProperty("grandPrize")]
        public double? GrandPrize;

        [JsonProperty("paymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO? PaymentOptionWrapper;

        [JsonProperty("qb")]
        public double? Qb;

        [JsonProperty("rewardCompensation")]
        public CompensationDTO? RewardCompensation;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;
    }
}
