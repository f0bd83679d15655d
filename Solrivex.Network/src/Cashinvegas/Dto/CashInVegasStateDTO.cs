/*
 * Holds the full campaign state read from JSON: chip counts and challenges, daily free chips,
 * grand prize, the maps with the current index and progress, timing, and attached payment option
 * and piggy bank data. Value fields are nullable, so keys missing from the response stay null
 * rather than becoming zero or false.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasStateDTO
    {
        [JsonProperty("campaignId")]
        public long? CampaignId;
        
        [JsonProperty("chipChallenges")]
        public List<CashInVegasChipChallengeDTO> ChipChallenges;
        
        /// <summary>
        /// Chips has the same string-to-int shape as the Chips field of
        /// CashInVegasProgressResultDTO.
        /// </summary>
        [JsonProperty("chips")]
        public Dictionary<string, int> Chips;
        
        [JsonProperty("dailyFreeChipType")]
        public string DailyFreeChipType;
        
        [JsonProperty("dailyFreeChips")]
        public int? DailyFreeChips;
        
        [JsonProperty("grandPrize")]
        public double? GrandPrize;
        
        [JsonProperty("headlineName")]
        public string HeadlineName;
        
        [JsonProperty("headlinePiggyBankInfo")]
        public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo;
        
        [JsonProperty("isHighRollerRoom")]
        public bool? IsHighRollerRoom;
        
        /// <summary>
        /// MapIndex, MapProgress and RoundFinished mirror fields with the same names and types in
        /// CashInVegasProgressResultDTO.
        /// </summary>
        [JsonProperty("mapIndex")]
        public int? MapIndex;
        
        [JsonProperty("mapProgress")]
        public double? MapProgress;
        
        [JsonProperty("maps")]
        public List<CashInVegasMapDTO> Maps;
        
        [JsonProperty("paymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
        
        [JsonProperty("roundFinished")]
        public bool? RoundFinished;
        
        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;
        
        [JsonProperty("uncollectedProgress")]
        public double? UncollectedProgress;
    }    
}
