/*
 * Top-level scratch cards state, returned by GetCurrentState and StartNextCycle and also nested in
 * reward responses. It holds the current round state, and that in turn holds the cards, their
 * paytables and each symbol's bonuses. Alongside it are campaign, cycle and round counters, goal
 * and progress values, a payment option wrapper and a reward compensation.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System;

namespace Solrivex.Network.Api.ScratchCards.Dto
{
    public class ScratchCardsStateDTO
    {
        [JsonProperty("campaignId")]
        public long? CampaignId;

        [JsonProperty("cocktails")]
        public long? Cocktails;

        [JsonProperty("currentRound")]
        public int? CurrentRound;

        [JsonProperty("currentRoundState")]
        public ScratchCardsRoundStateDTO CurrentRoundState;

        [JsonProperty("cycle")]
        public int? Cycle;

        /// <summary>
        /// Because this is nullable, a response without this key leaves it null rather than false,
        /// so callers must handle null as a third case.
        /// </summary>
        [JsonProperty("finished")]
        public bool? Finished;

        [JsonProperty("grandPrize")]
        public double? GrandPrize;

        [JsonProperty("nextCocktailsGoal")]
        public double? NextCocktailsGoal;

        [JsonProperty("nextCocktailsProgress")]
        public double? NextCocktailsProgress;

        [JsonProperty("paymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

        [JsonProperty("qb")]
        public double? Qb;

        [JsonProperty("resourceUrl")]
        public String ResourceUrl;

        [JsonProperty("rewardCompensation")]
        public CompensationDTO RewardCompensation;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;

        [JsonProperty("totalRounds")]
        public int? TotalRounds;


        }
}
