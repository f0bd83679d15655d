/*
 * Holds the JSON data that marks the end of one free-spin game. Newtonsoft.Json maps each field
 * from the key named in its attribute.
 */
using System.Collections.Generic;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class FreeSpinGameCompletionDataDTO
	{
		[JsonProperty("freeSpinCounter")]
		public int? FreeSpinCounter;

		[JsonProperty("freeSpinName")]
		public string FreeSpinName;

		[JsonProperty("totalWin")]
		public double? TotalWin;

		/// <summary>
		/// These are free-form string pairs. Callers must parse any numbers or flags out of them.
		/// </summary>
		[JsonProperty("values")]
		public Dictionary<string, string> Values;
	}
}
