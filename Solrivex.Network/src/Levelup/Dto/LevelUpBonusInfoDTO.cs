/*
 * Holds level-up bonus options: lists of free and paid values, caps on coins and multiplier for
 * each kind, and a payment option wrapper.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Levelup.Dto
{
    public class LevelUpBonusInfoDTO
    {
        /// <summary>
        /// Elements are nullable, so a JSON null inside the array becomes a null entry.
        /// </summary>
        [JsonProperty("free")]
        public List<double?> Free;

        [JsonProperty("maxFreeCoins")]
        public double? MaxFreeCoins;

        [JsonProperty("maxFreeMultiplier")]
        public double? MaxFreeMultiplier;

        [JsonProperty("maxPaidCoins")]
        public double? MaxPaidCoins;

        [JsonProperty("maxPaidMultiplier")]
        public double? MaxPaidMultiplier;

        [JsonProperty("paid")]
        public List<double?> Paid;

        [JsonProperty("paymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
    }
}
