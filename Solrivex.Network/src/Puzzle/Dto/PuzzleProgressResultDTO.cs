/*
 * Reply to a progress call: updated chip counts, map index and progress, per-step results, round
 * state and an optional grand prize. Every scalar is nullable, so a key missing from the JSON
 * reads as null, not zero or false.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleProgressResultDTO
	{
		[JsonProperty("chips")]
		public Dictionary<string, int> Chips;

		/// <summary>
		/// Uses the same shape as a step result, so it carries map, step, rewards and user update.
		/// </summary>
		[JsonProperty("grandPrizeReward")]
		public PuzzleStepResultDTO GrandPrizeReward;

		[JsonProperty("mapIndex")]
		public int? MapIndex;

		[JsonProperty("mapProgress")]
		public double? MapProgress;

		[JsonProperty("nextStepChip")]
		public int? NextStepChip;

		[JsonProperty("puzzleIds")]
		public List<int?> PuzzleIds;

		[JsonProperty("roundFinished")]
		public bool? RoundFinished;

		[JsonProperty("stepResults")]
		public List<PuzzleStepResultDTO> StepResults;

		[JsonProperty("uncollectedProgress")]
		public double? UncollectedProgress;
	}
}
