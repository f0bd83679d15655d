using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto
{
    /// <summary>
    ///  Request the list of a user's gifts
    /// </summary>
    public class GiftListResponse
    {
        /// <summary>
        /// Null, not empty, when the server omits "gifts"; check before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "gifts")]
        public List<Gift> Gifts { get; set; }

        /// <summary>
        ///  list of SocialIds(users) the gift was sent.(not relevant)
        /// </summary>
        [JsonProperty(PropertyName = "askedList")]
        public List<string> AskedList { get; set; }

        /// <summary>
        ///  Amount of gifts the user possesses
        /// </summary>
        [JsonProperty(PropertyName = "totalGiftsCount")]
        public System.Nullable<int> TotalGiftsCount { get; set; }

        /// <summary>
        ///  List of SocialIds (users) the gift was sent.(not relevant)
        /// </summary>
        [JsonProperty(PropertyName = "sentList")]
        public List<string> SentList { get; set; }

        /// <summary>
        ///  List of SocialIds(users) asking for gifts.(Relevant only for social networks)
        /// </summary>
        [JsonProperty(PropertyName = "askingList")]
        public List<string> AskingList { get; set; }
    }
}
