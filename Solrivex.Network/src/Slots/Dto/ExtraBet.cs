/*
 * Extra bet option that pairs a stake with its effective bet, both nullable doubles.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ExtraBet
	{
		[JsonProperty("effectiveBet")]
		public double? EffectiveBet;

		[JsonProperty("bet")]
		public double? Bet;
	}
}
