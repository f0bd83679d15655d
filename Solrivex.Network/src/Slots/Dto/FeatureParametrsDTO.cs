/*
 * Parameters bound to a symbol through BaseSymbolDTO.FeatureParametrs. Its fields and keys are the
 * same as those of FeatureParametrs, but the two are distinct types, so a value of one cannot be
 * assigned to the other.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class FeatureParametrsDTO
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
