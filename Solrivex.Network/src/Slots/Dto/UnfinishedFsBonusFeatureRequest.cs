/*
 * Request that adds a list of nullable long machine ids to the BaseRequest fields.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Solrivex.Network.Api.Common.Dto;
	using Newtonsoft.Json;
	
	public class UnfinishedFsBonusFeatureRequest : BaseRequest
	{
		[JsonProperty("machineIds")]
		public List<long?> MachineIds;
	}
}
