/*
 * Reports jackpot state: a status string, the current prize, the last winner's name, social id and
 * prize, and the user's own jackpot state.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class JackpotStateResponse
	{
		[JsonProperty("status")]
		public string Status;
		/// <summary>
		/// A double, unlike the long interval in JackpotStateRequest, so the value read back may be
		/// fractional.
		/// </summary>
		[JsonProperty("requestedIntervalDelta")]
		public double? RequestedIntervalDelta;
		[JsonProperty("winnerName")]
		public string WinnerName;
		[JsonProperty("winnerSocialId")]
		public string WinnerSocialId;
		[JsonProperty("winnerPrize")]
		public double? WinnerPrize;
		[JsonProperty("userJackpotState")]
		public UserJackpotStateDto UserJackpotState;
		[JsonProperty("currentPrize")]
		public double? CurrentPrize;
		[JsonProperty("id")]
		public string Id;
	}
}
