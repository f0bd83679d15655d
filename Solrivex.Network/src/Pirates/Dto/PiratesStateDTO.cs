/*
 * Pirates feature state received from the server: cannonball balance, position, daily bonus, piggy
 * bank headline info, maps, payment option wrapper, time to end and total qualifying bet.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Pirates.Dto
{
    public class PiratesStateDTO
    {
        [JsonProperty("cannonballsBalance")] public int? CannonballsBalance;

        [JsonProperty("currentPosition")] public PiratesPositionDTO CurrentPosition;

        [JsonProperty("dailyBonus")] public PiratesDailyBonusDTO DailyBonus;

        [JsonProperty("headlinePiggyBankInfo")]
        public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo;

        [JsonProperty("maps")] public List<PiratesMapStateDTO> Maps;

        [JsonProperty("paymentOptionWrapper")] public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

        [JsonProperty("timeToEnd")] public long? TimeToEnd;

        /// <summary>
        /// A nullable double, unlike the integer TimeToEnd and CannonballsBalance, so fractional
        /// values are kept when the JSON is read.
        /// </summary>
        [JsonProperty("totalQualifyBet")] public double? TotalQualifyBet;
    }
}
