/*
 * Request that adds a nullable interval to the BaseRequest fields.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Solrivex.Network.Api.Common.Dto;
	using Newtonsoft.Json;
	
	public class JackpotStateRequest : BaseRequest
	{
		[JsonProperty("interval")]
		public long? Interval;
	}
}
