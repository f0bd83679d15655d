/*
 * Carries a WordsDuplicateDTO, a gift token string and an UpdatedUserDTO from one JSON reply, and
 * each may be null.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class WordsDuplicatePrizeRewardDTO
    {
        [JsonProperty("duplicateInfo")]
        public WordsDuplicateDTO? DuplicateInfo;

        [JsonProperty("giftToken")]
        public string? GiftToken;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO? UpdatedUser;
    }
}
