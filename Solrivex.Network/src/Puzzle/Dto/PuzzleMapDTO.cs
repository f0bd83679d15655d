/*
 * A named map and its ordered list of steps, read from JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleMapDTO
	{
		[JsonProperty("name")]
		public string Name;

		[JsonProperty("steps")]
		public List<PuzzleStepDTO> Steps;
	}
}
