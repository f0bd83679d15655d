/*
 * Holds one reward entry read from JSON, with each field bound to its camelCase key through
 * Newtonsoft's JsonProperty attribute.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CandyLandMagic.Dto {

	public class CandyLandMagicRewardDTO {

		[JsonProperty(PropertyName = "rewardCurrency")]
		public string RewardCurrency;

		[JsonProperty(PropertyName = "rewardOptions")]
		public Dictionary<string, string> RewardOptions;

		[JsonProperty(PropertyName = "rewardValue")]
		public double? RewardValue;
	}
}
