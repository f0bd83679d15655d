/*
 * Wraps the per-machine spin progress list under the progress key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class KingOfSlotProgressResponse
	{
		[JsonProperty("progress")]
		public List<KingOfSlotSpinProgress> Progress;
	}
}
