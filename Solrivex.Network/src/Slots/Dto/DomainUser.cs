/*
 * Snapshot of a user record as sent in JSON: identity and social ids, display data, balances,
 * experience, level, gems and lives, auth and login times, and several feature flags. Every
 * value-type field is nullable, so a key missing from the payload stays null instead of defaulting
 * to zero or false, and callers can tell "absent" apart from "zero".
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class DomainUser
  {
    [JsonProperty(PropertyName = "activeSession")]
    public string ActiveSession;

    [JsonProperty(PropertyName = "affiliateId")]
    public string AffiliateId;

    [JsonProperty(PropertyName = "allPlatformsLastAuthTime")]
    public long? AllPlatformsLastAuthTime;

    [JsonProperty(PropertyName = "avatar")]
    public string Avatar;

    [JsonProperty(PropertyName = "balance")]
    public double? Balance;

    [JsonProperty(PropertyName = "cheatUser")]
    public bool? CheatUser;

    [JsonProperty(PropertyName = "contributionBalance")]
    public double? ContributionBalance;

    /// <summary>
    /// Time values such as CreatedTime, LastAuthTime, MaxBalanceTs and TrackLoginTs are raw longs;
    /// no epoch or unit conversion happens here.
    /// </summary>
    [JsonProperty(PropertyName = "createdTime")]
    public long? CreatedTime;

    [JsonProperty(PropertyName = "daysInActive")]
    public int? DaysInActive;

    [JsonProperty(PropertyName = "daysSinceLastLogin")]
    public int? DaysSinceLastLogin;

    /// <summary>
    /// A nullable bool: the check Disabled == true treats a missing key as not disabled, whereas
    /// reading Disabled.Value throws InvalidOperationException when it is null.
    /// </summary>
    [JsonProperty(PropertyName = "disabled")]
    public bool? Disabled;

    [JsonProperty(PropertyName = "displayName")]
    public string DisplayName;

    [JsonProperty(PropertyName = "effectiveSocialId")]
    public string EffectiveSocialId;

    [JsonProperty(PropertyName = "experience")]
    public double? Experience;

    [JsonProperty(PropertyName = "forceNotSocial")]
    public bool? ForceNotSocial;

    [JsonProperty(PropertyName = "gems")]
    public int? Gems;

    /// <summary>
    /// Groups is a single long, not a list, so it binds one JSON number, not an array.
    /// </summary>
    [JsonProperty(PropertyName = "groups")]
    public long? Groups;

    [JsonProperty(PropertyName = "hadRealAuth")]
    public bool? HadRealAuth;

    [JsonProperty(PropertyName = "hasCampaign")]
    public bool? HasCampaign;

    [JsonProperty(PropertyName = "hrrAccessOpen")]
    public bool? HrrAccessOpen;

    [JsonProperty(PropertyName = "iceDiceTutorialPlayed")]
    public bool? IceDiceTutorialPlayed;

    [JsonProperty(PropertyName = "inLapsedCapsuleMode")]
    public bool? InLapsedCapsuleMode;

    [JsonProperty(PropertyName = "lapsedCapsuleModeStartTime")]
    public long? LapsedCapsuleModeStartTime;

    [JsonProperty(PropertyName = "lastAuthTime")]
    public long? LastAuthTime;

    [JsonProperty(PropertyName = "lastPlatform")]
    public string LastPlatform;

    [JsonProperty(PropertyName = "level")]
    public int? Level;

    [JsonProperty(PropertyName = "lives")]
    public int? Lives;

    /// <summary>
    /// MaxBalance and Balance bind to separate keys, and nothing here checks that MaxBalance is at
    /// least Balance.
    /// </summary>
    [JsonProperty(PropertyName = "maxBalance")]
    public double? MaxBalance;

    [JsonProperty(PropertyName = "maxBalanceTs")]
    public long? MaxBalanceTs;

    [JsonProperty(PropertyName = "name")]
    public string Name;

    [JsonProperty(PropertyName = "number")]
    public long? Number;

    [JsonProperty(PropertyName = "score")]
    public double? Score;

    [JsonProperty(PropertyName = "socialId")]
    public string SocialId;

    [JsonProperty(PropertyName = "socialNetwork")]
    public string SocialNetwork;

    [JsonProperty(PropertyName = "tierStartTs")]
    public long? TierStartTs;

    [JsonProperty(PropertyName = "trackLoginTs")]
    public long? TrackLoginTs;

    /// <summary>
    /// UserId is a long here and in BiggestWinDTO, while SocialId and EffectiveSocialId are
    /// strings.
    /// </summary>
    [JsonProperty(PropertyName = "userId")]
    public long? UserId;
  }
}
