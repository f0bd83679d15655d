/*
 * Wormhole entry listed in the state snapshot and placed by map and step index. Every field is
 * nullable, so a missing key deserializes as null.
 */
using Newtonsoft.Json;


namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class WormHoleDTO {
    [JsonProperty("mapIndex")]
    public int? MapIndex;

    [JsonProperty("rewarded")]
    public bool? Rewarded;

    [JsonProperty("stepIndex")]
    public int? StepIndex;

    [JsonProperty("timeToEnd")]
    public long? TimeToEnd;

    [JsonProperty("wormholeEnd")]
    public int? WormholeEnd;

    [JsonProperty("wormholeStart")]
    public int? WormholeStart;
  }
}
