/*
 * Collects collapsing rounds in a list along with an initial win held as a double;
 * AdditionalDataTypesResponse exposes it under collapsingSpecGroup.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class CollapsingSpecGroupDTO
  {
    [JsonProperty(PropertyName = "groups")]
    public List<CollapsingRoundDTO> Groups;

    [JsonProperty(PropertyName = "initialWin")]
    public double? InitialWin;
  }
}
