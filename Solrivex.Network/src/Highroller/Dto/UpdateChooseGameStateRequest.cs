/*
 * Request for UpdateChooseGameState: BaseRequest fields plus the ids of the machines to select.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Highroller.Dto
{
	public class UpdateChooseGameStateRequest : BaseRequest
	{
		[JsonProperty("selectedMachineIds")]
		public List<string> SelectedMachineIds;
	}
}
