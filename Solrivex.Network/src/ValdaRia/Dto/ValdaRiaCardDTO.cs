/*
 * One card of a round: Cells is a list of lists of cells, a two-level grid whose inner lists keep
 * the order the JSON gives.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class ValdaRiaCardDTO
    {
        [JsonProperty("cardNumber")]
        public int? CardNumber;

        [JsonProperty("cells")]
        public List<List<ValdaRiaCellDTO>> Cells;

        [JsonProperty("rewarded")]
        public bool? Rewarded;
    }
}
