/*
 * Duplicate store state: a balance and the prizes on offer, keyed by number.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Album.Dto
{
    public class DuplicateHLDTO
    {
        [JsonProperty("storeBalance")]
        public int? StoreBalance;
        /// <summary>
        /// Json.NET turns JSON object keys into ints, so a key "3" becomes dictionary key 3.
        /// </summary>
        [JsonProperty("storeReward")]
        public Dictionary<int, DuplicatePrizeItemDTO> StoreReward;
    }
}
