/*
 * Spec group for extra-win symbols: the symbol, its positions and win lines, the win before the
 * feature and the feature's own win.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ExtraWinSymbolsSpecGroup
	{
		[JsonProperty("winBeforeFeature")]
		public double? WinBeforeFeature;

		[JsonProperty("positions")]
		public List<int?> Positions;

		[JsonProperty("symbolId")]
		public int? SymbolId;

		[JsonProperty("winLines")]
		public List<WinLine> WinLines;

		[JsonProperty("featureWin")]
		public double? FeatureWin;

		[JsonProperty("type")]
		public string Type;
	}
}
