/*
 * Symbol, positions and type for a spec group. It repeats BaseSpecGroup's type key without
 * deriving from it.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class PositionsSpecGroup
	{
		[JsonProperty("positions")]
		public List<int?> Positions;

		[JsonProperty("symbolId")]
		public int? SymbolId;

		[JsonProperty("type")]
		public string Type;
	}
}
