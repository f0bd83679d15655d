/*
 * Result of a buzzer booster collect call: a gift token and updated user data.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slotsfeatures.Dto
{
  public class BuzzerBoosterCollectResultResponse
  {
    [JsonProperty("giftToken")]
    public string GiftToken;

    [JsonProperty("updatedUser")]
    public UpdatedUserDTO UpdatedUser;
  }
}
