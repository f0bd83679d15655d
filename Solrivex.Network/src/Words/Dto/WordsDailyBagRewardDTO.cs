/*
 * Same shape as WordsRewardDTO plus a WordsDailyBagDTO, all nullable and read from one JSON
 * object.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class WordsDailyBagRewardDTO
    {
        [JsonProperty("dailyBag")]
        public WordsDailyBagDTO? DailyBag;

        [JsonProperty("giftToken")]
        public string? GiftToken;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO? UpdatedUser;
    }
}
