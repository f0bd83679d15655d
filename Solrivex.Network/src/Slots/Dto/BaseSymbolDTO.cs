/*
 * Describes one slot symbol as received in JSON: its id, type, custom name and stacking, several
 * parallel gain lists, and nested parameters bound to FeatureParametrsDTO.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BaseSymbolDTO
  {
    [JsonProperty(PropertyName = "customName")]
    public string CustomName;

    [JsonProperty(PropertyName = "featureParametrs")] 
    public FeatureParametrsDTO FeatureParametrs;

    /// <summary>
    /// The gain lists use int? elements, so a JSON null inside the array becomes a null entry
    /// instead of failing deserialization.
    /// </summary>
    [JsonProperty(PropertyName = "freeSpinGains")]
    public List<int?> FreeSpinGains;

    [JsonProperty(PropertyName = "freeSpinTypeGains")]
    public List<int?> FreeSpinTypeGains;

    [JsonProperty(PropertyName = "gains")]
    public List<int?> Gains;

    [JsonProperty(PropertyName = "id")]
    public int? Id;

    [JsonProperty(PropertyName = "stacked")]
    public int? Stacked;

    [JsonProperty(PropertyName = "type")]
    public string Type;

    [JsonProperty(PropertyName = "typeGains")]
    public List<int?> TypeGains;
  }
}
