/*
 * One step of an ice-dice round: its position, a reward currency and value, and extra reward
 * options as string pairs.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Icedice.Dto
{
	public class IceDiceRoundStepDTO
	{
		[JsonProperty("position")]
		public Int32? Position;
		[JsonProperty("rewardCurrency")]
		public String RewardCurrency;
		[JsonProperty("rewardOptions")]
		public Dictionary<String, String> RewardOptions;
		[JsonProperty("rewardValue")]
		public Double? RewardValue;
	}
}
