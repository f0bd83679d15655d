/*
 * Result of CollectReward: a gift token, a challenge state under the key task, and updated user
 * data.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
  public class SideBetsRewardDto
  {
    [JsonProperty("giftToken")]
    public string GiftToken;

    [JsonProperty("task")]
    public SideBetsChallengeStateDto Task;

    [JsonProperty("updatedUser")]
    public UpdatedUserDTO UpdatedUser;
  }
}
