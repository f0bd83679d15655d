/*
 * Full album board state as Json.NET maps it: current and previous albums, pack lists, daily pack
 * timing, duplicate store, piggy bank and payment options, plus campaign and reward totals. Scalar
 * fields are nullable, so any key the JSON omits stays null rather than becoming zero or false,
 * and callers can tell a missing value from a real one.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Album.Dto
{
    public class AlbumHLBoardDTO
    {
        [JsonProperty("albums")]
        public List<AlbumHLDTO> Albums;
        [JsonProperty("balanceJokerCard")]
        public int? BalanceJokerCard;
        [JsonProperty("campaignId")]
        public long? CampaignId;
        [JsonProperty("campaignType")]
        public string CampaignType;
        [JsonProperty("dailyPack")]
        public DailyPackHLDTO DailyPack;
        [JsonProperty("duplicateInfo")]
        public DuplicateHLDTO DuplicateInfo;
        [JsonProperty("headlinePiggyBankInfo")]
        public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo;
        [JsonProperty("packs")]
        public List<PackHLDTO> Packs;
        [JsonProperty("paymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;
        /// <summary>
        /// Uses the same element type as Albums, so previous albums deserialize with the same card
        /// structure.
        /// </summary>
        [JsonProperty("previousAlbums")]
        public List<AlbumHLDTO> PreviousAlbums;
        [JsonProperty("qb")]
        public double? Qb;
        [JsonProperty("reward")]
        public double? Reward;
        [JsonProperty("rewarded")]
        public bool? Rewarded;
        [JsonProperty("timeToEndMs")]
        public long? TimeToEndMs;
        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;
    }
}
