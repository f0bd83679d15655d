/*
 * Carries one free-spins group's bet, line count, spin counts and win. Every value field is
 * nullable, so a missing key reads as null, not zero.
 */
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class FreeSpinsGroupDTO
	{
		[JsonProperty("bet")]
		public double? Bet;

		[JsonProperty("betCalculation")]
		public string BetCalculation;

		[JsonProperty("count")]
		public int? Count;

		[JsonProperty("lines")]
		public int? Lines;

		[JsonProperty("name")]
		public string Name;

		[JsonProperty("usedCount")]
		public int? UsedCount;

		[JsonProperty("win")]
		public double? Win;
	}
}
