/*
 * User record with identity, social and display fields plus balance, experience, level, gems and
 * several optional flags.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class UserDTO
{
	[JsonProperty("avatar")]
	public string Avatar;

	/// <summary>
	/// Balance, Experience and Level are non-nullable, so a missing key leaves 0 and an explicit
	/// null fails under default Newtonsoft settings; the other numbers are optional.
	/// </summary>
	[JsonProperty("balance")]
	public double Balance;

	[JsonProperty("cheatUser")]
	public bool? CheatUser;

	[JsonProperty("contributionBalance")]
	public double? ContributionBalance;

	[JsonProperty("createdTime")]
	public long? CreatedTime;

	[JsonProperty("displayName")]
	public string DisplayName;

	[JsonProperty("effectiveSocialId")]
	public string EffectiveSocialId;

	[JsonProperty("experience")]
	public double Experience;

	[JsonProperty("forceNotSocial")]
	public bool? ForceNotSocial;

	[JsonProperty("gems")]
	public int? Gems;

	[JsonProperty("hrrAccessOpen")]
	public bool? HrrAccessOpen;

	[JsonProperty("level")]
	public int Level;

	[JsonProperty("name")]
	public string Name;

	[JsonProperty("socialId")]
	public string SocialId;

	[JsonProperty("socialNetwork")]
	public string SocialNetwork;

	[JsonProperty("userId")]
	public string UserId;
}
}
