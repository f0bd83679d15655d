/*
 * Pairs a progress result with a full state snapshot, each read from its own JSON key.
 */
using Newtonsoft.Json;


namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class GalacticAdventureProgressResultWithStateDTO {
    [JsonProperty("progress")]
    public GalacticAdventureProgressResultDTO Progress;
    
    [JsonProperty("state")]
    public GalacticAdventureStateDTO State;
  }
}
