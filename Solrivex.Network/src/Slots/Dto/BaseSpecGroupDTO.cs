/*
 * Minimal spec-group shape that binds only the JSON key type; Newtonsoft.Json ignores any other
 * keys in the object by default.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BaseSpecGroupDTO
  {
    [JsonProperty(PropertyName = "type")]
    public string Type;
  }
}
