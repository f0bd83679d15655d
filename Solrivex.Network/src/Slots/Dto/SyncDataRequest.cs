/*
 * Request body that adds nullable adjustment and metadata numbers to BaseRequest's fields.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class SyncDataRequest : BaseRequest
	{
		[JsonProperty("adjustment")]
		public long? Adjustment;

		[JsonProperty("metadata")]
		public long? Metadata;
	}
}
