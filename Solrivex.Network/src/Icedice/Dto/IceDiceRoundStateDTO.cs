/*
 * State of one ice-dice round: current position, goal and progress, prize, rewarded flag, jackpots
 * as key/value pairs, and the round's steps. Nullable fields stay null when absent from the JSON.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Icedice.Dto
{
	public class IceDiceRoundStateDTO
	{
		[JsonProperty("currentPosition")]
		public Int32? CurrentPosition;
		[JsonProperty("jackpots")]
		public List<KeyValueActionParam_Double> Jackpots;
		[JsonProperty("rewarded")]
		public Boolean? Rewarded;
		[JsonProperty("roundGoal")]
		public Int32? RoundGoal;
		[JsonProperty("roundPrize")]
		public Double? RoundPrize;
		[JsonProperty("roundProgress")]
		public Int32? RoundProgress;
		[JsonProperty("steps")]
		public List<IceDiceRoundStepDTO> Steps;
	}
}
