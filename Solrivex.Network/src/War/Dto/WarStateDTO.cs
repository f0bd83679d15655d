/*
 * Holds the game state read from JSON: balance, cards, cycle, prizes, bet and cost figures, flags,
 * and remaining time. Every scalar field is nullable, so absent keys stay null and callers must
 * check HasValue before reading them.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.War.Dto
{
    public class WarStateDTO
    {
        [JsonProperty("balance")]
        public double? Balance;

        [JsonProperty("bountyCards")]
        public List<CardDTO> BountyCards;

        [JsonProperty("cardsWon")]
        public List<CardDTO> CardsWon;

        [JsonProperty("cycle")]
        public int? Cycle;

        [JsonProperty("finished")]
        public bool? Finished;

        [JsonProperty("grandPrize")]
        public double? GrandPrize;

        [JsonProperty("highRollerOnly")]
        public bool? HighRollerOnly;

        /// <summary>
        /// Elements are long?, so null entries in the machineIds array are kept as null.
        /// </summary>
        [JsonProperty("machineIds")]
        public List<long?> MachineIds;

        [JsonProperty("paymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

        /// <summary>
        /// Values are plain doubles, so a null value inside the prizes object makes Newtonsoft.Json
        /// throw instead of yielding null.
        /// </summary>
        [JsonProperty("prizes")]
        public Dictionary<string, double> Prizes;

        [JsonProperty("qb")]
        public double? Qb;

        [JsonProperty("rewardCompensations")]
        public List<CompensationDTO> RewardCompensations;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;

        [JsonProperty("turnCost")]
        public double? TurnCost;
    }
}
