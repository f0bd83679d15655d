/*
 * One round of a pick-style bonus: attempt counts, a paytable, the round number and type, and four
 * button lists kept apart by which buttons were selected, not selected, chosen by the server, or
 * flagged as cheat buttons.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BonusRoundDTO
  {
    /// <summary>
    /// Both attempt counts are nullable. Computing Attemps - AttempsUsed uses C# lifted arithmetic,
    /// so the result is null if either key was missing; for example, 5 and 2 give 3.
    /// </summary>
    [JsonProperty(PropertyName = "attemps")]
    public int? Attemps;

    [JsonProperty(PropertyName = "attempsUsed")]
    public int? AttempsUsed;

    [JsonProperty(PropertyName = "cheatButtons")]
    public List<BonusButtonDTO> CheatButtons;

    [JsonProperty(PropertyName = "notSelectedButtons")]
    public List<BonusButtonDTO> NotSelectedButtons;

    [JsonProperty(PropertyName = "paytable")]
    public List<RoundPaytableItemDTO> Paytable;

    [JsonProperty(PropertyName = "roundNumber")]
    public int? RoundNumber;

    [JsonProperty(PropertyName = "roundType")]
    public string RoundType;

    [JsonProperty(PropertyName = "selectedButtons")]
    public List<BonusButtonDTO> SelectedButtons;

    [JsonProperty(PropertyName = "serverSelectedButtons")]
    public List<BonusButtonDTO> ServerSelectedButtons;
  }
}
