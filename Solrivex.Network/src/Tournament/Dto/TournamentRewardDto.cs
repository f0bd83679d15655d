/*
 * Maps a tournament reward reply: a gift token, the updated user, and the user's tournament
 * history record with its prize and rewarded flag.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class TournamentRewardDto
    {
        [JsonProperty("giftToken")] public string GiftToken;
        [JsonProperty("updatedUser")] public UpdatedUserDTO UpdatedUser;
        [JsonProperty("userTournamentHistory")] public UserTournamentHistoryDto UserTournamentHistory;
    }
}
