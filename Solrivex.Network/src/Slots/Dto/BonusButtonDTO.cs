/*
 * Describes one pickable button in a bonus round: its index, routing index and animation step, its
 * value and type, a display view, and any extra gains.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BonusButtonDTO
  {
    [JsonProperty(PropertyName = "animationStep")]
    public int? AnimationStep;

    [JsonProperty(PropertyName = "extraValues")]
    public List<ExtraGainsDTO> ExtraValues;

    [JsonProperty(PropertyName = "index")]
    public int? Index;

    [JsonProperty(PropertyName = "routingIndex")]
    public int? RoutingIndex;

    /// <summary>
    /// TotalValue is a double while Value is an int, so the total can carry fractions even when the
    /// base value is whole; the class does not derive one from the other.
    /// </summary>
    [JsonProperty(PropertyName = "totalValue")]
    public double? TotalValue;

    [JsonProperty(PropertyName = "type")]
    public string Type;

    [JsonProperty(PropertyName = "value")]
    public int? Value;

    [JsonProperty(PropertyName = "view")]
    public string View;
  }
}
