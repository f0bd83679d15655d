/*
 * Holds the JSON "params" array as a list of string-valued map entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class AdditionalData
	{
		[JsonProperty("params")]
		public List<MapEntryStringValue> Params;
	}
}
