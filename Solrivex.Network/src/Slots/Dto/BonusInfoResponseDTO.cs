/*
 * Full state of a bonus game as the server returns it: start and finish flags, the current, next
 * and previous rounds, the result, bet configuration, gifts, user info and progress for several
 * side features. The bonusInfo and scatterInfo keys hold nested objects of this same shape through
 * BonusInfoDTOInternal, so a payload can nest to any depth the server sends. Every field is either
 * nullable or a reference, so any key may be left out.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class BonusInfoResponseDTO
  {
    [JsonProperty(PropertyName = "bonusFinished")]
    public bool? BonusFinished;

    [JsonProperty(PropertyName = "bonusInfo")]
    public BonusInfoDTOInternal BonusInfo;

    [JsonProperty(PropertyName = "bonusStarted")]
    public bool? BonusStarted;

    [JsonProperty(PropertyName = "bonusType")]
    public string BonusType;

    [JsonProperty(PropertyName = "challengeProgress")]
    public ChallengeProgressDTO ChallengeProgress;

    /// <summary>
    /// A three-level map from string to string to a double key to a list of doubles.
    /// Newtonsoft.Json converts the innermost JSON property names to double, so a name that is not
    /// numeric fails deserialization.
    /// </summary>
    [JsonProperty(PropertyName = "configuredBets")]
    public
      Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>>
      ConfiguredBets;

    [JsonProperty(PropertyName = "currentRound")]
    public BonusRoundDTO CurrentRound;

    [JsonProperty(PropertyName = "freeSpinReBuyInfo")]
    public FreeSpinReBuyInfoDTO FreeSpinReBuyInfo;

    [JsonProperty(PropertyName = "freeSpinsInfo")]
    public FreeSpinsInfoDTO FreeSpinsInfo;

    [JsonProperty(PropertyName = "gifts")]
    public Dictionary<string, SocialGiftBonusDTO> Gifts;

    [JsonProperty(PropertyName = "nextRound")]
    public BonusRoundDTO NextRound;

    [JsonProperty(PropertyName = "parentSpinId")]
    public long? ParentSpinId;

    /// <summary>
    /// Rounds already played, kept as a list beside the single currentRound and nextRound objects.
    /// </summary>
    [JsonProperty(PropertyName = "previousRounds")]
    public List<BonusRoundDTO> PreviousRounds;

    [JsonProperty(PropertyName = "result")]
    public BonusResultDTO Result;

    [JsonProperty(PropertyName = "rubyRushProgress")]
    public RubyRushProgress RubyRushProgress;

    [JsonProperty(PropertyName = "scatterInfo")]
    public BonusInfoDTOInternal ScatterInfo;

    [JsonProperty(PropertyName = "sideBetsProgress")]
    public SideBetsProgress SideBetsProgress;

    [JsonProperty(PropertyName = "type")]
    public string Type;

    [JsonProperty(PropertyName = "userInfo")]
    public UserDTO UserInfo;

    /// <summary>
    /// This field and WheelOfWinsProgress share the type WheelOfWinsProgressResponse but bind to
    /// different keys, so each can be present on its own.
    /// </summary>
    [JsonProperty(PropertyName = "wheelOfEpicSpinsProgress")]
    public WheelOfWinsProgressResponse WheelOfEpicSpinsProgress;

    [JsonProperty(PropertyName = "wheelOfWinsProgress")]
    public WheelOfWinsProgressResponse WheelOfWinsProgress;
  }
}
