/*
 * Jackpot values in two parallel forms, lists of longs and lists of doubles, each with initial and
 * current values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class DraculaSpecGroupDTO
  {
    /// <summary>
    /// The d-prefixed lists are doubles bound to their own keys; nothing here keeps them in step
    /// with the long lists.
    /// </summary>
    [JsonProperty(PropertyName = "dJackPotInitialValues")]
    public List<double?> DJackPotInitialValues;

    [JsonProperty(PropertyName = "dJackPotValues")]
    public List<double?> DJackPotValues;

    [JsonProperty(PropertyName = "jackPotInitialValues")]
    public List<long?> JackPotInitialValues;

    [JsonProperty(PropertyName = "jackPotValues")]
    public List<long?> JackPotValues;

    [JsonProperty(PropertyName = "type")]
    public string Type;
  }
}
