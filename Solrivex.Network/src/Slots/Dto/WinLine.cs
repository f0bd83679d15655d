/*
 * One winning line: its number, symbol, positions, multiplier and win. Win is an int? here, while
 * round wins in other classes are doubles.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class WinLine
	{
		[JsonProperty("positions")]
		public List<int?> Positions;

		[JsonProperty("symbol")]
		public int? Symbol;

		[JsonProperty("multiplier")]
		public int? Multiplier;

		[JsonProperty("win")]
		public int? Win;

		[JsonProperty("lineNumber")]
		public int? LineNumber;
	}
}
