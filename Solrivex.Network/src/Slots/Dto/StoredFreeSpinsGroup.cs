/*
 * Stored free-spin group: the count and used count, bet, lines, win, total win and name, plus a
 * Counter for spins. Counters is a JsonMap, which declares no members and so keeps no entries.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class StoredFreeSpinsGroup
	{
		[JsonProperty("count")]
		public int? Count;

		[JsonProperty("spinCount")]
		public Counter SpinCount;

		[JsonProperty("name")]
		public string Name;

		[JsonProperty("totalWin")]
		public double? TotalWin;

		[JsonProperty("lines")]
		public int? Lines;

		[JsonProperty("usedCount")]
		public int? UsedCount;

		[JsonProperty("win")]
		public double? Win;

		[JsonProperty("bet")]
		public double? Bet;

		[JsonProperty("counters")]
		public JsonMap Counters;
	}
}
