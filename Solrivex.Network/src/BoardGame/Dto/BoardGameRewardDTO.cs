/*
 * Result returned by CollectRoundReward: a gift token string and a nullable reward amount.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.BoardGame.Dto
{
    [UsedImplicitly]
    public class BoardGameRewardDTO
    {
        [JsonProperty("giftToken")] public string GiftToken;
        [JsonProperty("rewardAmount")] public int? RewardAmount;
    }
}
