/*
 * Tracks a named free-spins group: the count, the used count, the win, the lines and the bet.
 * Every field is nullable.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class FreeSpinsGroup
	{
		[JsonProperty("count")]
		public int? Count;
		[JsonProperty("name")]
		public string Name;
		[JsonProperty("win")]
		public double? Win;
		[JsonProperty("lines")]
		public int? Lines;
		[JsonProperty("usedCount")]
		public int? UsedCount;
		[JsonProperty("bet")]
		public double? Bet;
	}
}
