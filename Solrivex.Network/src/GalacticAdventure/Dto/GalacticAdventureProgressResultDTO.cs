/*
 * Result of a progress call, deserialized by Newtonsoft.Json. Nullable scalars stay null when the
 * server omits their keys, so check HasValue before reading them.
 */
using System.Collections.Generic;

using Newtonsoft.Json;


namespace Solrivex.Network.Api.GalacticAdventure.Dto {
  public class GalacticAdventureProgressResultDTO {
    [JsonProperty("chips")]
    public Dictionary<string, int> Chips;

    /// <summary>
    /// Uses the same shape as the entries in StepResults.
    /// </summary>
    [JsonProperty("grandPrizeReward")]
    public GalacticAdventureStepResultDTO GrandPrizeReward;

    [JsonProperty("mapIndex")]
    public int? MapIndex;

    [JsonProperty("mapProgress")]
    public double? MapProgress;

    [JsonProperty("roundFinished")]
    public bool? RoundFinished;

    [JsonProperty("stepResults")]
    public List<GalacticAdventureStepResultDTO> StepResults;
  }
}
