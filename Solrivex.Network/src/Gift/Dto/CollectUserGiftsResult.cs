using System.Collections.Generic;
using Solrivex.Network.Api.Gift.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Gift.Dto {
    /// <summary>
    ///     Collect all user gifts result
    /// </summary>
    public class CollectUserGiftsResult {
        /// <summary>
        ///     The method returns a list of identifiers for the senders gifts arrived, and also updates user. Empty list means
        ///     that were no gifts.
        /// </summary>
        [JsonProperty("senders")]
        public List<string> Senders;

        /// <summary>
        ///     Updated user
        /// </summary>
        [JsonProperty("user")]
        public UpdatedUser User;
    }
}
