/*
 * Combines the result of one daily bonus game with a gems amount, a gift reference and the user
 * record, and each nested object binds through its own type.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class DailyBonusGameResult
    {
        /// <summary>
        /// This is nullable, so a missing gemsBonus key stays null instead of becoming 0.
        /// </summary>
        [JsonProperty(PropertyName = "gemsBonus")]
        public int? GemsBonus;
        [JsonProperty(PropertyName = "gameResults")]
        public Solrivex.Network.Api.Bonus.Dto.GameResults GameResults;
        [JsonProperty(PropertyName = "dailyBonusPlayedGift")]
        public Solrivex.Network.Api.Bonus.Dto.SocialGiftBonus DailyBonusPlayedGift;
        [JsonProperty(PropertyName = "user")]
        public Solrivex.Network.Api.Common.Dto.User User;
    }
}
