/*
 * Request body for buy options on a machine. It serializes with the BaseRequest fields.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class GetBuyOptionsRequest : BaseRequest
	{
		[JsonProperty("currentTotalBet")]
		public double? CurrentTotalBet;

		/// <summary>
		/// This is a string here, while MachineStateResponse carries MachineId as long?.
		/// </summary>
		[JsonProperty("machineId")]
		public string MachineId;

		[JsonProperty("showExtremeBets")]
		public bool? ShowExtremeBets;
	}
}
