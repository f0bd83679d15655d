/*
 * Describes one winning poker line: the line number, combination name, positions, symbol,
 * multiplier and win.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class PokerWinLine
	{
		[JsonProperty("lineNumber")]
		public int? LineNumber;
		[JsonProperty("combinationName")]
		public string CombinationName;
		[JsonProperty("positions")]
		public List<int?> Positions;
		[JsonProperty("symbol")]
		public int? Symbol;
		[JsonProperty("multiplier")]
		public int? Multiplier;
		/// <summary>
		/// An int, so this win has no fractional part, unlike the double wins elsewhere.
		/// </summary>
		[JsonProperty("win")]
		public int? Win;
	}
}
