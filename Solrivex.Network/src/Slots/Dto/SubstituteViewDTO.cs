/*
 * Pairs a reel id with lists of symbols and chances. Nothing here enforces equal lengths, so code
 * that reads them side by side must check both.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class SubstituteViewDTO
    {
        [JsonProperty("chances")]
        public System.Collections.Generic.List<System.Nullable<double>> Chances;
        [JsonProperty("reelId")]
        public System.Nullable<int> ReelId;
        [JsonProperty("symbols")]
        public System.Collections.Generic.List<System.Nullable<int>> Symbols;
    }
}
