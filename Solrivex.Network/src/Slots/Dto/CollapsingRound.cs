/*
 * One step of a collapsing sequence: the symbol and its positions, win lines and spec groups, the
 * replacement reel values, a multiplier and the round win. ReSpinRound has most of the same keys
 * and adds view reels, fixed positions and win positions.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class CollapsingRound
	{
		[JsonProperty("symbolId")]
		public int? SymbolId;

		[JsonProperty("positions")]
		public List<int?> Positions;

		[JsonProperty("defaultSpecGroups")]
		public List<DefaultSpecGroup> DefaultSpecGroups;

		[JsonProperty("winLines")]
		public List<WinLine> WinLines;

		[JsonProperty("newReels")]
		public List<int?> NewReels;

		[JsonProperty("multiplier")]
		public int? Multiplier;

		[JsonProperty("roundWin")]
		public double? RoundWin;

		[JsonProperty("type")]
		public string Type;
	}
}
