/*
 * Holds the last bet amount and its level. Both are nullable.
 */
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class LastBetDTO
	{
		[JsonProperty("bet")]
		public double? Bet;

		[JsonProperty("level")]
		public int? Level;
	}
}
