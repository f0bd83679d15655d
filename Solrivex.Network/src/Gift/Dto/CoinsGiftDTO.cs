using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto
{
    /// <summary>
    /// Coins gift state: counts, linked user lists, and nested gift details.
    /// </summary>
    public class CoinsGiftDTO
    {
        /// <summary>
        ///  The value of the gift. There is no indication for the currency type inside. 
        /// </summary>
        [JsonProperty(PropertyName = "count")]
        public System.Nullable<int> Count { get; set; }

        /// <summary>
        /// Kept as a string, unlike the long Sender.Id.
        /// </summary>
        [JsonProperty(PropertyName = "socialId")]
        public string SocialId { get; set; }

        /// <summary>
        ///  The SrsIds of the users that are being asked for gifts.
        /// </summary>
        [JsonProperty(PropertyName = "askedGift")]
        public List<string> AskedGift { get; set; }

        /// <summary>
        /// Null when the response carries no "gabyGift" object.
        /// </summary>
        [JsonProperty(PropertyName = "gabyGift")]
        public GabyGiftDTO GabyGift { get; set; }

        /// <summary>
        /// Null when the response carries no "giftInfo" object.
        /// </summary>
        [JsonProperty(PropertyName = "giftInfo")]
        public CoinsGiftInfoDTO GiftInfo { get; set; }

        /// <summary>
        ///  The SrsIds of the users that the gift was sent to.
        /// </summary>
        [JsonProperty(PropertyName = "sentTo")]
        public List<string> SentTo { get; set; }

        /// <summary>
        ///  The value of the gift. There is no indication for the currency type inside.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public System.Nullable<double> Value { get; set; }

        /// <summary>
        ///  The SrsIds of the users that are asking the current player for gifts.
        /// </summary>
        [JsonProperty(PropertyName = "askingGift")]
        public List<string> AskingGift { get; set; }

        /// <summary>
        ///  The SrsIds of the users that sent the current player gifts.
        /// </summary>
        [JsonProperty(PropertyName = "senders")]
        public List<Sender> Senders { get; set; }
    }
}
