/*
 * A Piggy with two millisecond timestamps, one for when opening started and one for the open time.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class OpeningPiggy
	{
		[JsonProperty("openAtMs")]
		public long? OpenAtMs;

		[JsonProperty("piggy")]
		public Piggy Piggy;

		[JsonProperty("startedAtMs")]
		public long? StartedAtMs;
	}
}
