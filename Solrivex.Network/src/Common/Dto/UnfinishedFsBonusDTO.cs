/*
 * One unfinished bonus entry with a bonus type, a free spin count and a machine id.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class UnfinishedFsBonusDTO
{
	[JsonProperty("bonusType")]
	public string BonusType;

	[JsonProperty("freeSpinCount")]
	public int? FreeSpinCount;

	[JsonProperty("machineId")]
	public long? MachineId;
}
}
