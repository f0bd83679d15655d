/*
 * Response for a claimed album reward, holding a gift token and the updated user state.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Album.Dto
{
    public class AlbumHLRewardDTO
    {
        [JsonProperty("giftToken")]
        public string GiftToken;
        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
