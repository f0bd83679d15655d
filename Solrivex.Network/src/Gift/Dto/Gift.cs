using System.Linq;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto
{
    /// <summary>
    ///  Describes a player's gift
    /// </summary>
    public class Gift
    {
        /// <summary>
        ///  Sender(s) value separated with the comma (not relevant)
        /// </summary>
        [JsonProperty(PropertyName = "sender")]
        public string Sender { get; set; }

        /// <summary>
        ///  Gifting virtual currency value (e.g. coins or gold)
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public double Value { get; set; }

        /// <summary>
        ///  Gifting virtual currency parameters (e.g. "coin" or "gold")
        /// </summary>
        [JsonProperty(PropertyName = "currencyParams")]
        public string CurrencyParams { get; set; }

        /// <summary>
        ///  indicates the source of the gift.
        ///  - asked_friend_iccon and  asked_friend_lobby are deprecated.
        ///  the new option is asked_friend.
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
    }
}
