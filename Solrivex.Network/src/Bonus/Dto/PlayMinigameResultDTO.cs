/*
 * Minigame play result holding a list of floats, a reward currency string, the updated user and a
 * nullable win amount.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class PlayMinigameResultDTO
    {
        /// <summary>
        /// Elements are nullable, so a null entry in the JSON array keeps its slot as null instead
        /// of failing conversion.
        /// </summary>
        [JsonProperty("result")]
        public List<float?> Result;

        [JsonProperty("rewardCurrency")]
        public string RewardCurrency;

        [JsonProperty("updatedUser")]
        public UserDTO UpdatedUser;

        [JsonProperty("win")]
        public float? Win;
    }
}
