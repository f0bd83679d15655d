/*
 * Result for one reached step: map and step index, type, rewards, an optional social gift id and
 * an updated user snapshot.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleStepResultDTO
	{
		[JsonProperty("mapIndex")]
		public int? MapIndex;

		[JsonProperty("rewards")]
		public List<PuzzleRewardDTO> Rewards;

		[JsonProperty("socialGiftId")]
		public string SocialGiftId;

		[JsonProperty("stepIndex")]
		public int? StepIndex;

		[JsonProperty("type")]
		public string Type;

		[JsonProperty("updatedUser")]
		public UpdatedUserDTO UpdatedUser;
	}
}
