/*
 * Event tracking request holding an event type string and a session string.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class TrackEventRequest
{
	[JsonProperty("eventType")]
	public string EventType;

	[JsonProperty("session")]
	public string Session;
}
}
