/*
 * Holds one reward entry of a step, read by Newtonsoft.Json; nullable amount and rewarded flag
 * stay null when their keys are absent.
 */
using System;
using Newtonsoft.Json;

#pragma warning disable CS0168
#pragma warning disable CS0219
#pragma warning disable CS1591

namespace Solrivex.Network.Api.RubyRush.Dto {
	public class ChallengeRubyRushRewardDTO {
		[JsonProperty("amount")]
		public Double? Amount;
		[JsonProperty("currency")]
		public String Currency;
		[JsonProperty("params")]
		public String Params;
		[JsonProperty("rewarded")]
		public Boolean? Rewarded;
	}
}
