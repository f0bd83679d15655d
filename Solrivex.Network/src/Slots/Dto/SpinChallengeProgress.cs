/*
 * Task states for a spin challenge, tagged with the challenge config id and the step config id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class SpinChallengeProgress
	{
		[JsonProperty("taskStates")]
		public List<SpinTaskState> TaskStates;

		[JsonProperty("challengeConfigId")]
		public long? ChallengeConfigId;

		[JsonProperty("stepConfigId")]
		public long? StepConfigId;
	}
}
