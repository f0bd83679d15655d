/*
 * One buy option with a title, a type, custom key-value parameters and a nested grid of doubles.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BuyFeatureFSOptionsDTO
  {
    /// <summary>
    /// A list of lists of doubles; this type does not fix the inner list length, so rows may
    /// differ.
    /// </summary>
    [JsonProperty(PropertyName = "countBetPrice")]
    public List<List<double>> CountBetPrice;

    [JsonProperty(PropertyName = "customParams")]
    public List<MapEntryStringValue> CustomParams;

    [JsonProperty(PropertyName = "title")]
    public string Title;

    [JsonProperty(PropertyName = "type")]
    public string Type;
  }
}
