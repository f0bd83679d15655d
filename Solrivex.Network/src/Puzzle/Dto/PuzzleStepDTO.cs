/*
 * One map step: a type string, with optional rewards, mini-game and wheel; any of these may be
 * absent and left null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleStepDTO
	{
		[JsonProperty("miniGame")]
		public PuzzleMiniGameDTO MiniGame;

		[JsonProperty("rewards")]
		public List<PuzzleRewardDTO> Rewards;

		[JsonProperty("type")]
		public string Type;

		[JsonProperty("wheel")]
		public PuzzleWheelDTO Wheel;
	}
}
