/*
 * Describes one step read from JSON as a type string plus an optional mini-game, wheel and reward
 * list, each left null when its key is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CandyLandMagic.Dto {

	public class CandyLandMagicStepDTO {

		[JsonProperty(PropertyName = "miniGame")]
		public CandyLandMagicMiniGameDTO MiniGame;

		[JsonProperty(PropertyName = "rewards")]
		public List<CandyLandMagicRewardDTO> Rewards;

		[JsonProperty(PropertyName = "type")]
		public string Type;

		[JsonProperty(PropertyName = "wheel")]
		public CandyLandMagicWheelDTO Wheel;
	}
}
