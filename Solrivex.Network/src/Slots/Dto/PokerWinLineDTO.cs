/*
 * Describes one poker-style win line with its combination name, line number, symbols, positions,
 * multiplier, symbol, count and win, every field optional.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class PokerWinLineDTO
    {
        [JsonProperty("combinationName")]
        public string CombinationName;
        /// <summary>
        /// LineDescription, LineSymbols and Positions are separate lists. Nothing here ties their
        /// lengths together, so code that reads them index by index must check each length.
        /// </summary>
        [JsonProperty("lineDescription")]
        public System.Collections.Generic.List<System.Nullable<int>> LineDescription;
        [JsonProperty("lineNumber")]
        public System.Nullable<int> LineNumber;
        [JsonProperty("lineSymbols")]
        public System.Collections.Generic.List<System.Nullable<int>> LineSymbols;
        [JsonProperty("multiplier")]
        public System.Nullable<int> Multiplier;
        [JsonProperty("positions")]
        public System.Collections.Generic.List<System.Nullable<int>> Positions;
        [JsonProperty("realCount")]
        public System.Nullable<int> RealCount;
        [JsonProperty("symbol")]
        public System.Nullable<int> Symbol;
        [JsonProperty("win")]
        public System.Nullable<int> Win;
    }
}
