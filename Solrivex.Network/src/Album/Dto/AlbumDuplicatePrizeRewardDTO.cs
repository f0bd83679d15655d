/*
 * Response payload for a claimed duplicate-store prize. It bundles the collected item, a gift
 * token, scratch game details and the updated user in one object.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Album.Dto
{
    public class AlbumDuplicatePrizeRewardDTO
    {
        [JsonProperty("collectedItem")]
        public DuplicatePrizeItemDTO CollectedItem;
        [JsonProperty("giftToken")]
        public string GiftToken;
        [JsonProperty("scratchGameInfo")]
        public ScratchGameInfoDTO ScratchGameInfo;
        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
