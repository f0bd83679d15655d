using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto
{
    /// <summary>
    ///  Describes a sender of a gift
    /// </summary>
    public class Sender
    {
        /// <summary>
        ///  Sender social network id (can be null)
        /// </summary>
        [JsonProperty(PropertyName = "socialId")]
        public string SocialId { get; set; }

        /// <summary>
        ///  Remaining time to pick-up the gift (gift expires) if the gift is not accepted by recipient, timestamp in milliseconds
        /// </summary>
        [JsonProperty(PropertyName = "expirationDay")]
        public System.Nullable<long> ExpirationDay { get; set; }

        /// <summary>
        ///  Sender social ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Nullable<long> Id { get; set; }

        /// <summary>
        ///  Sender's name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
