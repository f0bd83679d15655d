/*
 * Gathers a coins gift result: lists of social id strings, sender records, a count and a value,
 * and nested friends, daily and info objects, all deserialized from JSON.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class CoinsGiftResultDTO
    {
        [JsonProperty("askedGift")]
        public List<string> AskedGift;

        [JsonProperty("askingGift")]
        public List<string> AskingGift;

        [JsonProperty("count")]
        public int? Count;

        [JsonProperty("friendsGift")]
        public FriendsGiftDTO FriendsGift;

        /// <summary>
        /// GabyGift and LegacyGift share the DailyGiftResultDTO shape but are read from separate
        /// JSON keys.
        /// </summary>
        [JsonProperty("gabyGift")]
        public DailyGiftResultDTO GabyGift;

        [JsonProperty("giftInfo")]
        public CoinsGiftInfoDTO GiftInfo;

        [JsonProperty("legacyGift")]
        public DailyGiftResultDTO LegacyGift;

        [JsonProperty("senders")]
        public List<SenderDTO> Senders;

        [JsonProperty("sentTo")]
        public List<string> SentTo;

        [JsonProperty("socialId")]
        public string SocialId;

        [JsonProperty("value")]
        public double? Value;
    }
}
