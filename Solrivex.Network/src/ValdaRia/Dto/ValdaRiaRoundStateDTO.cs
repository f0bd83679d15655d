/*
 * The state of one round: its cards, whether it was rewarded, and the coin bonuses for completing
 * a card and for completing the whole round.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class ValdaRiaRoundStateDTO
    {
        [JsonProperty("cardCompletionBonusInCoins")]
        public double? CardCompletionBonusInCoins;

        [JsonProperty("cards")]
        public List<ValdaRiaCardDTO> Cards;

        [JsonProperty("rewarded")]
        public bool? Rewarded;

        [JsonProperty("roundCompletionBonusInCoins")]
        public double? RoundCompletionBonusInCoins;
    }
}
