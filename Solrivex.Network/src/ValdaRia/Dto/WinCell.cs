/*
 * A single-cell win: the card number, one Position on that card and the reward for it.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class WinCell
    {
        [JsonProperty("cardNumber")]
        public int? CardNumber;

        [JsonProperty("position")]
        public Position Position;

        [JsonProperty("rewardAmount")]
        public double? RewardAmount;
    }
}
