/*
 * Feature parameters: collect count, gain and index, a feature name and a list of names, a switch
 * symbol, a type and a weight. Its keys and types match FeatureParametrsDTO field for field, but
 * BaseSymbolDTO binds the DTO type, not this one.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Slots.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class FeatureParametrs
  {
    [JsonProperty(PropertyName = "collectCount")]
    public int? CollectCount;

    [JsonProperty(PropertyName = "collectGain")]
    public int? CollectGain;

    [JsonProperty(PropertyName = "collectIndex")]
    public int? CollectIndex;

    [JsonProperty(PropertyName = "featureName")]
    public string FeatureName;

    [JsonProperty(PropertyName = "featuresNames")]
    public List<string> FeaturesNames;

    [JsonProperty(PropertyName = "switchSymbol")]
    public int? SwitchSymbol;

    [JsonProperty(PropertyName = "type")]
    public string Type;

    [JsonProperty(PropertyName = "weight")]
    public int? Weight;
  }
}
