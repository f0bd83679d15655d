/*
 * Holds one nullable long read from the JSON key "now".
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class SyncDataResponse
	{
		[JsonProperty("now")]
		public Nullable<long> Now;
	}
}
