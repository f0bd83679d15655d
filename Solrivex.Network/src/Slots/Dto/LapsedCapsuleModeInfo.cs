/*
 * Holds a capsule mode window as start and end timestamps, plus the supported headline names.
 */
using System.Collections.Generic;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class LapsedCapsuleModeInfo
	{
		/// <summary>
		/// EndTs and StartTs are separate long? values. No order between them is enforced here.
		/// </summary>
		[JsonProperty("endTs")]
		public long? EndTs;

		[JsonProperty("startTs")]
		public long? StartTs;

		[JsonProperty("supportedHeadlines")]
		public List<string> SupportedHeadlines;
	}
}
