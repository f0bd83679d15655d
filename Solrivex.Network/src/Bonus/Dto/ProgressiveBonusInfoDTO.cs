/*
 * Groups the bonus balance, the progressive bonus configuration, the user and that user's
 * progressive bonus state into one response; any missing key leaves its field null.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class ProgressiveBonusInfoDTO
    {
        [JsonProperty("balanceBonus")]
        public double? BalanceBonus;

        [JsonProperty("progressiveBonusConfig")]
        public ProgressiveBonusConfigDTO ProgressiveBonusConfig;

        [JsonProperty("user")]
        public UserDTO User;

        [JsonProperty("userProgressiveBonus")]
        public UserProgressiveBonusDTO UserProgressiveBonus;
    }
}
