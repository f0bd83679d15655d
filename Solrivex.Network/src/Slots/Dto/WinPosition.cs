/*
 * Describes one win: a symbol, its grid positions, a type string, and the win amount held both as
 * an int and as a double.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class WinPosition
	{
		[JsonProperty("winDouble")]
		public Nullable<double> WinDouble;

		[JsonProperty("positions")]
		public List<Nullable<int>> Positions;

		[JsonProperty("symbol")]
		public Nullable<int> Symbol;

		[JsonProperty("value")]
		public Nullable<int> Value;

		[JsonProperty("win")]
		public Nullable<int> Win;

		[JsonProperty("type")]
		public string Type;
	}
}
