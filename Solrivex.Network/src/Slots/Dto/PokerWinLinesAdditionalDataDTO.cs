/*
 * Wraps a list of PokerWinLineDTO entries under the key pokerWinLines; the list is null if the key
 * is missing.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class PokerWinLinesAdditionalDataDTO
    {
        [JsonProperty("pokerWinLines")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.PokerWinLineDTO> PokerWinLines;
    }
}
