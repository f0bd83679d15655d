using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Gift.Dto
{
    /// <summary>
    ///  Describes compensation gift
    /// </summary>
    public class CompensationGift
    {
        /// <summary>
        ///  Sender provider (Not relevant)
        /// </summary>
        [JsonProperty(PropertyName = "sender")]
        public string Sender { get; set; }

        /// <summary>
        ///  Identifier of the marketing compensation instance which was used to generate the gift (null for regular gifts, 0 for test gifts)
        /// </summary>
        [JsonProperty(PropertyName = "marketingCompensationId")]
        public System.Nullable<long> MarketingCompensationId { get; set; }

        /// <summary>
        ///  The message to be shown to the user when the gift is awarded
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        ///  Gifting virtual currency value (e.g. coins or gold)
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public double Value { get; set; }

        /// <summary>
        ///  Gifting virtual currency type
        /// </summary>
        [JsonProperty(PropertyName = "currencyType")]
        public string CurrencyType { get; set; }

        /// <summary>
        /// Extra key/value entries as a list, so duplicate keys survive and lookups must scan it.
        /// </summary>
        [JsonProperty(PropertyName = "params")]
        public List<MapEntryStringValue> Params { get; set; }

        /// <summary>
        ///  Gifting virtual currency parameters (e.g. "coin" or "gold")
        /// </summary>
        [JsonProperty(PropertyName = "currencyParams")]
        public string CurrencyParams { get; set; }

        /// <summary>
        ///  Gift displayed image location
        /// </summary>
        [JsonProperty(PropertyName = "imageLocation")]
        public string ImageLocation { get; set; }

        /// <summary>
        ///  indicates the source of the gift.
        ///  - asked_friend_iccon  and  asked_friend_lobby 
        ///  are deprecated. the new option is asked_friend.
        /// </summary>
        [JsonProperty(PropertyName = "giftType")]
        public string GiftType { get; set; }

        /// <summary>
        ///  Sender's name
        /// </summary>
        [JsonProperty(PropertyName = "senderName")]
        public string SenderName { get; set; }

        /// <summary>
        ///  Gift unique id to be removed from the system once collected
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        /// <summary>
        ///  Indicates that the reward should be multiplied.
        /// </summary>
        [JsonProperty(PropertyName = "useMultiplier")]
        public System.Nullable<bool> UseMultiplier { get; set; }
    }
}
