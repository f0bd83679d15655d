/*
 * Choose-game state from the highroller service: current and deleted machines as two lists of
 * machine entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Highroller.Dto
{
	public class HighRollerChooseGameStateDTO
	{
		[JsonProperty("deletedMachines")]
		public List<HighRollerChooseGameMachineStateDTO> DeletedMachines;
		[JsonProperty("machines")]
		public List<HighRollerChooseGameMachineStateDTO> Machines;
	}
}
