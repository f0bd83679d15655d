/*
 * Holds the outcome of a level-up bonus: a gift token, an optional multiplier and the updated
 * user.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Levelup.Dto
{
    public class LevelUpBonusResultDTO
    {
        [JsonProperty("giftToken")]
        public string GiftToken;

        [JsonProperty("multiplier")]
        public double? Multiplier;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
