/*
 * Response type for both scratching a card and collecting a round reward in
 * ScratchCardsApiService. Besides the rewards list, the opened card's symbols and a paytable, it
 * carries the full ScratchCardsStateDTO and an updated user object in the same payload.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.ScratchCards.Dto
{
    public class ScratchCardsRewardDTO
    {
        [JsonProperty("giftToken")]
        public string GiftToken;

        [JsonProperty("openedCardInfo")]
        public OpenedCardInfoDTO OpenedCardInfo;

        [JsonProperty("paytable")]
        public ScratchCardsCardPaytableDTO Paytable;

        [JsonProperty("rewards")]
        public List<ChallengeScratchCardsRewardDTO> Rewards;

        [JsonProperty("state")]
        public ScratchCardsStateDTO State;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;


        }
}
