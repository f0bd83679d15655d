/*
 * Maps double keys to chip strings, one entry per key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;


namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class GalacticAdventureSpinWinChipConfigDTO {
    /// <summary>
    /// JSON object keys are strings, so Newtonsoft.Json parses each key into a double while
    /// deserializing.
    /// </summary>
    [JsonProperty("highestChipPerBet")]
    public Dictionary<double, string> HighestChipPerBet;
  }
}
