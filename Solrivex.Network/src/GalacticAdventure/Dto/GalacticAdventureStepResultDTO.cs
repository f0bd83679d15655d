/*
 * Outcome of one step reached during progress. It carries map and step indexes, rewards, a social
 * gift id and an UpdatedUserDTO. The progress result also uses this shape for its grand prize
 * reward.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class GalacticAdventureStepResultDTO {
    [JsonProperty("mapIndex")]
    public int? MapIndex;

    [JsonProperty("rewards")]
    public List<GalacticAdventureRewardDTO> Rewards;

    [JsonProperty("socialGiftId")]
    public string SocialGiftId;

    [JsonProperty("stepIndex")]
    public int? StepIndex;

    [JsonProperty("type")]
    public string Type;

    [JsonProperty("updatedUser")]
    public UpdatedUserDTO UpdatedUser;
  }
}
