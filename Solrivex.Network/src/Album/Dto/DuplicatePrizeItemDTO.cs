/*
 * A prize item with a cost, a count and a prize type.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Album.Dto
{
    public class DuplicatePrizeItemDTO 
    {
        [JsonProperty("cost")]
        public int? Cost;
        /// <summary>
        /// Not nullable, so a missing count key deserializes as 0.
        /// </summary>
        [JsonProperty("count")]
        public double Count;
        [JsonProperty("prizeType")]
        public string PrizeType;
    }
}
