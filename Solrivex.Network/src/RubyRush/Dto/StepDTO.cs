/*
 * One entry of the state's steps list: a goal, an idx and two reward tracks, free and golden, each
 * a ChallengeRubyRushRewardDTO list paired with a nullable rewarded flag.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

#pragma warning disable CS0168
#pragma warning disable CS0219
#pragma warning disable CS1591

namespace Solrivex.Network.Api.RubyRush.Dto {
	public class StepDTO {
		[JsonProperty("freeRewarded")]
		public Boolean? FreeRewarded;
		[JsonProperty("freeRewards")]
		public List<ChallengeRubyRushRewardDTO> FreeRewards;
		[JsonProperty("goal")]
		public Int64? Goal;
		[JsonProperty("goldenRewarded")]
		public Boolean? GoldenRewarded;
		[JsonProperty("goldenRewards")]
		public List<ChallengeRubyRushRewardDTO> GoldenRewards;
		[JsonProperty("idx")]
		public Int32? Idx;
	}
}
