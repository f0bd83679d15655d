/*
 * Result of collecting one personal round: a gift token string, the round itself, and an
 * UpdatedUserDTO taken from the reply.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class TournamentPersonalRoundRewardDto
    {
        [JsonProperty("giftToken")]
        public string GiftToken;

        [JsonProperty("round")]
        public TournamentPersonalRoundDto Round;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
