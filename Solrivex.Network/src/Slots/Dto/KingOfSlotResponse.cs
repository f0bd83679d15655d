/*
 * King state for a machine: the current, intermediate and previous kings, a counter, a token,
 * progress and two timing values. Progress here is one long, unlike the list in
 * KingOfSlotProgressResponse.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class KingOfSlotResponse
	{
		[JsonProperty("king")]
		public KingOfSlot King;

		[JsonProperty("counter")]
		public int? Counter;

		[JsonProperty("token")]
		public string Token;

		[JsonProperty("progress")]
		public long? Progress;

		[JsonProperty("intermediateKing")]
		public KingOfSlot IntermediateKing;

		[JsonProperty("timeToRecalculation")]
		public long? TimeToRecalculation;

		[JsonProperty("previousKing")]
		public KingOfSlot PreviousKing;

		[JsonProperty("intermediateKingTs")]
		public long? IntermediateKingTs;
	}
}
