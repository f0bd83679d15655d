/*
 * Holds a gift token string and an UpdatedUserDTO from JSON. Either one is null if its key is
 * absent.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class WordsRewardDTO

    {
        [JsonProperty("giftToken")]
        public string? GiftToken;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO? UpdatedUser;
    }
}
