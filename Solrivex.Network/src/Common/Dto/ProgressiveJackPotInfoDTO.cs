/*
 * Jackpot configuration: an optional id, a min/max level range, machine configs, a resource
 * location and the list of jackpots it groups.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class ProgressiveJackPotInfoDTO
{
	[JsonProperty("id")]
	public int? Id;

	[JsonProperty("includeMachines")]
	public List<JPMachineConfigDTO> IncludeMachines;

	[JsonProperty("jackPots")]
	public List<ProgressiveJackPotDTO> JackPots;

	[JsonProperty("maxLevel")]
	public long? MaxLevel;

	[JsonProperty("minLevel")]
	public long? MinLevel;

	[JsonProperty("resourceUrl")]
	public string ResourceUrl;
}
}
