/*
 * Maps chip counts, keyed by string, from the JSON "chips" object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleChipsDTO
	{
		[JsonProperty("chips")]
		public Dictionary<string, int> Chips;
	}
}
