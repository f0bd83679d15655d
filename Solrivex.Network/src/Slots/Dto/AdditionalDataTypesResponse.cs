/*
 * Holds the extra per-spin data as one JSON-mapped object with a separate nullable reference field
 * for each kind of feature. Newtonsoft.Json binds each field through the key in its JsonProperty
 * attribute, so renaming a C# field is harmless but changing a key string breaks binding. A key
 * missing from the payload leaves its field null, so readers have to null-check each group before
 * use.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class AdditionalDataTypesResponse
  {
    [JsonProperty(PropertyName = "baseSpecGroup")]
    public BaseSpecGroupDTO BaseSpecGroup;

    [JsonProperty(PropertyName = "collapsingRound")]
    public CollapsingRoundDTO CollapsingRound;

    [JsonProperty(PropertyName = "collapsingSpecGroup")]
    public CollapsingSpecGroupDTO CollapsingSpecGroup;

    [JsonProperty(PropertyName = "extraWinSymbolsSpecGroup")]
    public ExtraWinSymbolsSpecGroupDTO ExtraWinSymbolsSpecGroup;

    [JsonProperty(PropertyName = "jackPotsSpecGroup")]
    public JackPotsSpecGroupDTO JackPotsSpecGroup;

    [JsonProperty(PropertyName = "monopolyGroup")]
    public MonopolyGroupDTO MonopolyGroup;

    [JsonProperty(PropertyName = "movingSymbols")]
    public MovingSymbolsDTO MovingSymbols;

    [JsonProperty(PropertyName = "multiSpinGroup")]
    public MultiSpinGroupDTO MultiSpinGroup;

    /// <summary>
    /// pokerWinLine and pokerWinLines are separate keys bound to different types, so a payload can
    /// carry either one, both or neither.
    /// </summary>
    [JsonProperty(PropertyName = "pokerWinLine")]
    public PokerWinLineDTO PokerWinLine;

    [JsonProperty(PropertyName = "pokerWinLines")]
    public PokerWinLinesAdditionalDataDTO PokerWinLines;
    
    /// <summary>
    /// The key is positionSpecGroup (singular), but the bound type is PositionsSpecGroupDTO.
    /// </summary>
    [JsonProperty(PropertyName = "positionSpecGroup")]
    public PositionsSpecGroupDTO PositionSpecGroup;

    [JsonProperty(PropertyName = "reSpinGroup")]
    public ReSpinGroupDTO ReSpinGroup;

    [JsonProperty(PropertyName = "reSpinRound")]
    public ReSpinRoundDTO ReSpinRound;

    [JsonProperty(PropertyName = "winLine")]
    public WinLineDTO WinLine;
  }
}
