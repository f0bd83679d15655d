/*
 * Wheel data for a step: a currency, lists of sectors and multipliers, and the winning position in
 * each.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleWheelDTO
	{
		[JsonProperty("currency")]
		public string Currency;

		[JsonProperty("mapIndex")]
		public int? MapIndex;

		[JsonProperty("multipliers")]
		public List<float?> Multipliers;

		[JsonProperty("sectors")]
		public List<long?> Sectors;

		[JsonProperty("stepIndex")]
		public int? StepIndex;

		/// <summary>
		/// WinMultiplierIndex indexes Multipliers and WinSectorIndex indexes Sectors; neither is
		/// range-checked here.
		/// </summary>
		[JsonProperty("winMultiplierIndex")]
		public int? WinMultiplierIndex;

		[JsonProperty("winSectorIndex")]
		public int? WinSectorIndex;
	}
}
