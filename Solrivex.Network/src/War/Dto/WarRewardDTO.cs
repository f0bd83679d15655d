/*
 * Bundles the reward response: Hands holds per-turn TurnResultDTOs, Rewards holds TurnRewardDTO
 * entries, and State and UpdatedUser hold the resulting game and user data.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.War.Dto
{
    public class WarRewardDTO
    {
        [JsonProperty("giftToken")]
        public string GiftToken;

        /// <summary>
        /// One response can carry several turns.
        /// </summary>
        [JsonProperty("hands")]
        public List<TurnResultDTO> Hands;

        [JsonProperty("rewards")]
        public List<TurnRewardDTO> Rewards;

        [JsonProperty("state")]
        public WarStateDTO State;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
