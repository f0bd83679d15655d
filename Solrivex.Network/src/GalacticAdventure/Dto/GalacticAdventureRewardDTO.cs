/*
 * One reward entry, shared by map steps and step results.
 */
using System.Collections.Generic;

using Newtonsoft.Json;


namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class GalacticAdventureRewardDTO {
    [JsonProperty("rewardCurrency")]
    public string RewardCurrency;

    /// <summary>
    /// Keys and values are kept as raw strings.
    /// </summary>
    [JsonProperty("rewardOptions")]
    public Dictionary<string, string> RewardOptions;

    /// <summary>
    /// Null when the key is absent, which is distinct from zero.
    /// </summary>
    [JsonProperty("rewardValue")]
    public double? RewardValue;
  }
}
