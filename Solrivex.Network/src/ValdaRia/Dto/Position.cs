/*
 * A pair of nullable ints under the JSON keys "i" and "j", used by WinCell and WinCard.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class Position
    {
        [JsonProperty("i")]
        public int? I;

        [JsonProperty("j")]
        public int? J;
    }
}
