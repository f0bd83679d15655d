/*
 * A round win: its reward amount plus a gift token string, which is null when the key is absent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ValdaRia.Dto
{
    public class WinRound
    {
        [JsonProperty("giftToken")]
        public string GiftToken;

        [JsonProperty("rewardAmount")]
        public double? RewardAmount;
    }
}
