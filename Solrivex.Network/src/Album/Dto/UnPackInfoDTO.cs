/*
 * Result of opening a pack. Its cards are split into duplicate and new ones, and it also carries
 * scratch game info and the updated user.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Album.Dto
{
    public class UnPackInfoDTO
    {
        /// <summary>
        /// Both card lists use plain CardHLDTO elements.
        /// </summary>
        [JsonProperty("duplicateCards")]
        public List<CardHLDTO> DuplicateCards;
        [JsonProperty("newCards")]
        public List<CardHLDTO> NewCards;
        [JsonProperty("scratchGameInfo")]
        public ScratchGameInfoDTO ScratchGameInfo;
        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
