/*
 * All four fields are nullable, so any key missing from the JSON leaves that field null rather
 * than false or 0.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class ValdaRiaCellDTO
    {
        [JsonProperty("prize")]
        public double? Prize;

        [JsonProperty("prizeCell")]
        public bool? PrizeCell;

        [JsonProperty("value")]
        public int? Value;

        [JsonProperty("won")]
        public bool? Won;
    }
}
