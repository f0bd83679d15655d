/*
 * One extra gain with an integer chance, a type string and a double value; BonusButtonDTO holds a
 * list of these.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class ExtraGainsDTO
  {
    [JsonProperty(PropertyName = "chance")]
    public int? Chance;

    [JsonProperty(PropertyName = "type")]
    public string Type;

    [JsonProperty(PropertyName = "value")]
    public double? Value;
  }
}
