/*
 * One past jackpot win: who won (user, social and display fields), on which machine, which jackpot
 * and generation, and the amount.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class ProgressiveJPWinnerHistoryDTO
{
	[JsonProperty("avatar")]
	public string Avatar;

	[JsonProperty("generation")]
	public long? Generation;

	[JsonProperty("jackpotConfigId")]
	public long? JackpotConfigId;

	[JsonProperty("jackpotName")]
	public string JackpotName;

	/// <summary>
	/// MachineId is a string here, while the promotion and bonus records carry machine ids as
	/// longs.
	/// </summary>
	[JsonProperty("machineId")]
	public string MachineId;

	[JsonProperty("socialId")]
	public string SocialId;

	[JsonProperty("socialNetwork")]
	public string SocialNetwork;

	[JsonProperty("userId")]
	public string UserId;

	[JsonProperty("userName")]
	public string UserName;

	[JsonProperty("winAmount")]
	public double? WinAmount;
}
}
