/*
 * One re-spin step: new reels both flat and as nested view reels, fixed and regular positions, win
 * lines, win positions, spec groups, a multiplier and the round win.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ReSpinRound
	{
		/// <summary>
		/// A two-level list, unlike the flat NewReels, and any inner entry may be null.
		/// </summary>
		[JsonProperty("newViewReels")]
		public List<List<int?>> NewViewReels;

		[JsonProperty("symbolId")]
		public int? SymbolId;

		[JsonProperty("fixedPositions")]
		public List<int?> FixedPositions;

		[JsonProperty("positions")]
		public List<int?> Positions;

		[JsonProperty("defaultSpecGroups")]
		public List<DefaultSpecGroup> DefaultSpecGroups;

		[JsonProperty("winLines")]
		public List<WinLine> WinLines;

		[JsonProperty("newReels")]
		public List<int?> NewReels;

		[JsonProperty("winPositions")]
		public List<WinPosition> WinPositions;

		[JsonProperty("multiplier")]
		public int? Multiplier;

		[JsonProperty("roundWin")]
		public double? RoundWin;

		[JsonProperty("type")]
		public string Type;
	}
}
