/*
 * One machine in a choose-game state: its id and whether it is selected.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Highroller.Dto
{
	public class HighRollerChooseGameMachineStateDTO
	{
		[JsonProperty("machineId")]
		public String MachineId;
		[JsonProperty("selected")]
		public Boolean Selected;
	}
}
