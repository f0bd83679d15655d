/*
 * Describes one progressive jackpot: its name, generation, current and previous values, minimum
 * qualifying bet and time to recalculation.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class ProgressiveJackPot
	{
		[JsonProperty("currentValue")]
		public double? CurrentValue;
		[JsonProperty("name")]
		public string Name;
		[JsonProperty("generation")]
		public long? Generation;
		[JsonProperty("minQualifBet")]
		public double? MinQualifBet;
		/// <summary>
		/// A double, while time values elsewhere in these types are longs.
		/// </summary>
		[JsonProperty("timeToRecalc")]
		public double? TimeToRecalc;
		[JsonProperty("prevValue")]
		public double? PrevValue;
	}
}
