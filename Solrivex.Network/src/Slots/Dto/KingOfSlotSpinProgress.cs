/*
 * Spin total for one machine, listed inside KingOfSlotProgressResponse.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class KingOfSlotSpinProgress
	{
		[JsonProperty("machineId")]
		public long? MachineId;

		[JsonProperty("spins")]
		public long? Spins;
	}
}
