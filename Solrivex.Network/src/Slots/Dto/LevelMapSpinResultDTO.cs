/*
 * Groups what a spin did on the level map: the challenges it finished, the challenges it started
 * and the rewarded steps.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class LevelMapSpinResultDTO
	{
		/// <summary>
		/// FinishedChallenges and StartedChallenges share the LevelMapChallengeDTO type. Either
		/// list may be null when absent.
		/// </summary>
		[JsonProperty("finishedChallenges")]
		public List<LevelMapChallengeDTO> FinishedChallenges;

		[JsonProperty("startedChallenges")]
		public List<LevelMapChallengeDTO> StartedChallenges;

		[JsonProperty("steps")]
		public List<LevelMapRewardedStepDTO> Steps;
	}
}
