/*
 * A mini-game at one map and step index, with a type string and two reward lists: "rewards" and
 * "wonRewards". Missing indices stay null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleMiniGameDTO
	{
		[JsonProperty("mapIndex")]
		public int? MapIndex;

		[JsonProperty("rewards")]
		public List<PuzzleRewardDTO> Rewards;

		[JsonProperty("stepIndex")]
		public int? StepIndex;

		[JsonProperty("type")]
		public string Type;

		[JsonProperty("wonRewards")]
		public List<PuzzleRewardDTO> WonRewards;
	}
}
