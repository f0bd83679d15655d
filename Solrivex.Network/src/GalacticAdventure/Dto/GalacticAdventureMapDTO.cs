/*
 * Newtonsoft.Json target for one map: its name and an ordered list of steps, each with rewards.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class GalacticAdventureMapDTO {
    [JsonProperty("name")]
    public string Name;

    [JsonProperty("steps")]
    public List<GalacticAdventureStepDTO> Steps;
  }
}
