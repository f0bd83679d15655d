/*
 * Snapshot returned by GetCurrentState and StartNextCycle, and embedded in RubyRushRewardDTO after
 * a collect. Every scalar is nullable, so a key missing from the JSON reads as null rather than
 * zero or false, and callers must check HasValue before use.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

#pragma warning disable CS0168
#pragma warning disable CS0219
#pragma warning disable CS1591

namespace Solrivex.Network.Api.RubyRush.Dto {
	public class RubyRushStateDTO {
		[JsonProperty("cycle")]
		public Int32? Cycle;
		[JsonProperty("hasGoldenPass")]
		public Boolean? HasGoldenPass;
		[JsonProperty("missions")]
		public List<MissionDTO> Missions;
		[JsonProperty("paymentOptionWrapper")]
		public List<SourceAwarePaymentOptionWrapperDTO> PaymentOptionWrapper;
		[JsonProperty("qb")]
		public Double? Qb;
		[JsonProperty("rewardCompensations")]
		public List<CompensationDTO> RewardCompensations;
		/// <summary>
		/// Each StepDTO carries its own goal and idx plus free and golden reward lists with their
		/// rewarded flags.
		/// </summary>
		[JsonProperty("steps")]
		public List<StepDTO> Steps;
		[JsonProperty("timeToEnd")]
		public Int64? TimeToEnd;
		[JsonProperty("timeToMissionsReset")]
		public Int64? TimeToMissionsReset;
		[JsonProperty("totalQualifyBet")]
		public Double? TotalQualifyBet;
		[JsonProperty("trailProgress")]
		public Int64? TrailProgress;
	}
}
