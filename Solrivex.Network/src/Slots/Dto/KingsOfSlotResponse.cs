/*
 * Wraps the list of slot kings under the kings key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class KingsOfSlotResponse
	{
		[JsonProperty("kings")]
		public List<KingOfSlot> Kings;
	}
}
