/*
 * Request that adds a machine id, sent as a string, to the fields inherited from BaseRequest.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Solrivex.Network.Api.Common.Dto;
	using Newtonsoft.Json;
	
	public class GetKingRequest : BaseRequest
	{
		[JsonProperty("machineId")]
		public string MachineId;
	}
}
