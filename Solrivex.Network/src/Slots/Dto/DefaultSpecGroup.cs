/*
 * Describes one special-symbol group on a machine: the symbol id and positions now and before,
 * per-position wins, spread modules and a collect count.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class DefaultSpecGroup
	{
		[JsonProperty("spreadModules")]
		public List<long?> SpreadModules;
		[JsonProperty("positionsWin")]
		public List<double?> PositionsWin;
		[JsonProperty("positions")]
		public List<int?> Positions;
		[JsonProperty("symbolId")]
		public int? SymbolId;
		[JsonProperty("previousSymbolId")]
		public int? PreviousSymbolId;
		/// <summary>
		/// The total is held twice, as an int here and as a double under totalwinDouble, so
		/// fractional totals can only be read from the latter.
		/// </summary>
		[JsonProperty("totalWin")]
		public int? TotalWin;
		[JsonProperty("collectCount")]
		public int? CollectCount;
		/// <summary>
		/// Pairs with Positions the way PreviousSymbolId pairs with SymbolId, keeping the earlier
		/// state next to the current one.
		/// </summary>
		[JsonProperty("previousPositions")]
		public List<int?> PreviousPositions;
		[JsonProperty("type")]
		public string Type;
		[JsonProperty("totalwinDouble")]
		public double? TotalwinDouble;
	}
}
