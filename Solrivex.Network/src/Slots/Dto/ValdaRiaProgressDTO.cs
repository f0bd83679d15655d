/*
 * Holds draws, a relative round progress and a remaining time. All three are nullable.
 */
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ValdaRiaProgressDTO
	{
		[JsonProperty("draws")]
		public int? Draws;

		/// <summary>
		/// This is a double, unlike the int Draws count.
		/// </summary>
		[JsonProperty("relativeRoundProgress")]
		public double? RelativeRoundProgress;

		[JsonProperty("timeToEnd")]
		public long? TimeToEnd;
	}
}
