/*
 * Describes one wormhole read from JSON, placed by map and step index, with start and end
 * integers, a rewarded flag and the remaining time.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CandyLandMagic.Dto {

	public class WormHoleDTO {

		[JsonProperty(PropertyName = "mapIndex")]
		public int? MapIndex;

		[JsonProperty(PropertyName = "rewarded")]
		public bool? Rewarded;

		[JsonProperty(PropertyName = "stepIndex")]
		public int? StepIndex;

		[JsonProperty(PropertyName = "timeToEnd")]
		public long? TimeToEnd;

		[JsonProperty(PropertyName = "wormholeEnd")]
		public int? WormholeEnd;

		[JsonProperty(PropertyName = "wormholeStart")]
		public int? WormholeStart;
	}
}
