/*
 * One reward: a currency string, a nullable value, and string options keyed by name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Puzzle.Dto
{
	public class PuzzleRewardDTO
	{
		[JsonProperty("rewardCurrency")]
		public string RewardCurrency;

		[JsonProperty("rewardOptions")]
		public Dictionary<string, string> RewardOptions;

		[JsonProperty("rewardValue")]
		public double? RewardValue;
	}
}
