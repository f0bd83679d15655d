/*
 * Describes a pattern as a sequence of doubles together with a repetition count.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class PatternConfig
	{
		[JsonProperty("numberRepetitions")]
		public int? NumberRepetitions;
		[JsonProperty("sequence")]
		public List<double?> Sequence;
	}
}
