/*
 * Unfinished free-spin bonus on a machine, with its free-spin count and bonus type.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class UnfinishedFsBonus
	{
		[JsonProperty("machineId")]
		public long? MachineId;

		[JsonProperty("freeSpinCount")]
		public int? FreeSpinCount;

		[JsonProperty("bonusType")]
		public string BonusType;
	}
}
