/*
 * Wraps configured bets in a JsonMap, unlike the typed nested dictionary in MachineInfoDTO.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class ModifiedBetsDTO
	{
		[JsonProperty("configuredBets")]
		public JsonMap ConfiguredBets;
	}
}
