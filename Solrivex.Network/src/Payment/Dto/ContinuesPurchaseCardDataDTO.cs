/*
 * State of one continues-purchase card: its id, bonus, per-purchase multipliers, purchase counts
 * and "timeToCardReset". The card response, the collect response and FinishedPurchaseDTO all embed
 * this same shape.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class ContinuesPurchaseCardDataDTO
    {
        [JsonProperty("bonus")]
        public ContinuesPurchaseBonusDTO Bonus;
        [JsonProperty("cardId")]
        public string CardId;
        [JsonProperty("completedPurchaseCount")]
        public int? CompletedPurchaseCount;
        [JsonProperty("multipliers")]
        public List<ContinuesPurchaseMultiplierDTO> Multipliers;
        /// <summary>
        /// Elements are nullable, so a JSON null inside the array becomes a null entry instead of
        /// failing deserialization.
        /// </summary>
        [JsonProperty("onTheHousePurchases")]
        public List<int?> OnTheHousePurchases;
        [JsonProperty("timeToCardReset")]
        public long? TimeToCardReset;
        [JsonProperty("unseenPurchasesCount")]
        public int? UnseenPurchasesCount;
    }
}
