/*
 * Holds one turn's outcome as read from JSON: face-up and face-down cards for user and house, the
 * cards and bounty cards won, and a war flag. Newtonsoft.Json fills each field from the key named
 * in its attribute.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.War.Dto
{
    public class TurnResultDTO
    {
        [JsonProperty("bountyCardsWon")]
        public List<CardDTO> BountyCardsWon;

        [JsonProperty("cardsWon")]
        public List<CardDTO> CardsWon;

        [JsonProperty("houseCard")]
        public CardDTO HouseCard;

        [JsonProperty("houseCardFacedown")]
        public CardDTO HouseCardFacedown;

        /// <summary>
        /// Nullable, so a missing or null isWar key leaves null rather than false.
        /// </summary>
        [JsonProperty("isWar")]
        public bool? IsWar;

        [JsonProperty("userCard")]
        public CardDTO UserCard;

        [JsonProperty("userCardFacedown")]
        public CardDTO UserCardFacedown;
    }
}
