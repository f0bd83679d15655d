/*
 * Pairs a count with a ReceivedFrom record, and StoredFreeSpinsGroup uses it as its spin count.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class Counter
	{
		[JsonProperty("count")]
		public int? Count;

		[JsonProperty("from")]
		public ReceivedFrom From;
	}
}
