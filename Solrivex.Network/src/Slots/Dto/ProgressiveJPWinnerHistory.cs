/*
 * Records one past progressive jackpot win: the winner's identity and avatar, the machine, the
 * jackpot config id, name and generation, and the amount.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class ProgressiveJPWinnerHistory
	{
		[JsonProperty("userName")]
		public string UserName;
		[JsonProperty("socialId")]
		public string SocialId;
		/// <summary>
		/// Generation matches the long field of the same name on ProgressiveJackPot, which lets a
		/// history entry be tied to a particular jackpot generation.
		/// </summary>
		[JsonProperty("generation")]
		public long? Generation;
		[JsonProperty("machineId")]
		public string MachineId;
		[JsonProperty("userId")]
		public string UserId;
		[JsonProperty("jackpotConfigId")]
		public long? JackpotConfigId;
		[JsonProperty("avatar")]
		public string Avatar;
		[JsonProperty("jackpotName")]
		public string JackpotName;
		[JsonProperty("winAmount")]
		public double? WinAmount;
	}
}
