/*
 * Result of a turbo wins booster collect call: the booster, the remaining queue, lost win counters
 * and totals, and updated user data.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slotsfeatures.Dto
{
  public class TurboWinsBoosterCollectResponse
  {
    [JsonProperty("booster")]
    public TurboWinsBoosterResponse Booster;

    /// <summary>
    /// Uses the same type as Booster; RestBoostersCount is a separate server value and is not
    /// computed from this list.
    /// </summary>
    [JsonProperty("boostersQueue")]
    public List<TurboWinsBoosterResponse> BoostersQueue;

    [JsonProperty("isTurboWinsActive")]
    public bool? IsTurboWinsActive;

    [JsonProperty("numberOfLostTurboWins")]
    public long? NumberOfLostTurboWins;

    [JsonProperty("restBoostersCount")]
    public long? RestBoostersCount;

    [JsonProperty("sumOfLostTurboWins")]
    public double? SumOfLostTurboWins;

    [JsonProperty("timeToEndConfig")]
    public long? TimeToEndConfig;

    [JsonProperty("updatedUser")]
    public UpdatedUserDTO UpdatedUser;
  }
}
