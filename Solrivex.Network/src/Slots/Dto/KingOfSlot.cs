/*
 * One slot king: the machine, the player's social and user ids, a display name and a spin total.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class KingOfSlot
	{
		[JsonProperty("machineId")]
		public long? MachineId;

		[JsonProperty("socialId")]
		public string SocialId;

		[JsonProperty("userId")]
		public string UserId;

		[JsonProperty("name")]
		public string Name;

		[JsonProperty("spins")]
		public long? Spins;
	}
}
