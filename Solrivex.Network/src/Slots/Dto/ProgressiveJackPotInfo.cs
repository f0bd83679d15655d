/*
 * Describes a progressive jackpot setup: its id, a resource URL, included machine configs, the
 * jackpots themselves and a level range given as minimum and maximum.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class ProgressiveJackPotInfo
	{
		[JsonProperty("resourceUrl")]
		public string ResourceUrl;
		[JsonProperty("includeMachines")]
		public List<JPMachineConfig> IncludeMachines;
		[JsonProperty("jackPots")]
		public List<ProgressiveJackPot> JackPots;
		[JsonProperty("minLevel")]
		public long? MinLevel;
		[JsonProperty("maxLevel")]
		public long? MaxLevel;
		[JsonProperty("id")]
		public int? Id;
	}
}
