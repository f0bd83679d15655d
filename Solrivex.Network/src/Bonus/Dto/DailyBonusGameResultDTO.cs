/*
 * Groups the outcome of a daily bonus game: a gift entry, a GameResultsDTO with balance bonus and
 * win index, an optional gems bonus, and the user.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusGameResultDTO
    {
        [JsonProperty("dailyBonusPlayedGift")]
        public SocialGiftBonusDTO DailyBonusPlayedGift;

        [JsonProperty("gameResults")]
        public GameResultsDTO GameResults;

        [JsonProperty("gemsBonus")]
        public int? GemsBonus;

        [JsonProperty("user")]
        public UserDTO User;

    }

}
