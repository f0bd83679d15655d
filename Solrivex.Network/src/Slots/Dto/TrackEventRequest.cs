/*
 * Request that adds an event type string to the BaseRequest fields.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Solrivex.Network.Api.Common.Dto;
	using Newtonsoft.Json;
	
	public class TrackEventRequest : BaseRequest
	{
		[JsonProperty("eventType")]
		public string EventType;
	}
}
