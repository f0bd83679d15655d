/*
 * Scratch game outcome: the coin win, a list of jackpot wins, and the pack and prize types.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Album.Dto
{
    public class ScratchGameInfoDTO 
    {
        [JsonProperty("coinsWin")]
        public double? CoinsWin;
        /// <summary>
        /// List items are nullable, so a JSON null entry keeps its slot in the list.
        /// </summary>
        [JsonProperty("jackpotsWins")]
        public List<double?> JackpotsWins;
        [JsonProperty("packType")]
        public string PackType;
        [JsonProperty("prizeType")]
        public string PrizeType;
    }
}
