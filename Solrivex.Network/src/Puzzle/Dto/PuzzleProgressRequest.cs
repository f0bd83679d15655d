/*
 * Request body for progress: the base request fields plus an optional puzzle id.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleProgressRequest : BaseRequest
	{
		[JsonProperty("puzzleId")]
		public int? PuzzleId;
	}
}
