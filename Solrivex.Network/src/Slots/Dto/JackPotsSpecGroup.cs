/*
 * Holds the current jackpot values alongside their initial values, plus a target collect count.
 * Both lists hold nullable longs, so any entry may be null.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class JackPotsSpecGroup
	{
		[JsonProperty("jackPotInitialValues")]
		public List<long?> JackPotInitialValues;
		[JsonProperty("type")]
		public string Type;
		[JsonProperty("jackPotValues")]
		public List<long?> JackPotValues;
		[JsonProperty("targetCollectCount")]
		public int? TargetCollectCount;
	}
}
