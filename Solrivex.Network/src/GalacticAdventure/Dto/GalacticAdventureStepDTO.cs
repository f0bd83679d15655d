/*
 * Layout entry for one map step: a type string and its list of rewards.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;


namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class GalacticAdventureStepDTO {
    [JsonProperty("rewards")]
    public List<GalacticAdventureRewardDTO> Rewards;

    [JsonProperty("type")]
    public string Type;
  }
}
