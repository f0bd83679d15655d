/*
 * Carries the outcome of playing a minigame: a win amount, its currency, a result list and the
 * user after the play.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PlayMinigameResult 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("win")]
        public float? Win;

        [Newtonsoft.Json.JsonPropertyAttribute("rewardCurrency")]
        public string RewardCurrency;

        /// <summary>
        /// Elements are float?, so a JSON null inside the array becomes a null entry instead of
        /// failing deserialization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("result")]
        public List<float?> Result;

        [Newtonsoft.Json.JsonPropertyAttribute("updatedUser")]
        public Solrivex.Network.Api.Common.Dto.User UpdatedUser;
    }
}
