/*
 * Sync request sent with a session string and two optional long values.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class SyncDataRequest
{
	[JsonProperty("adjustment")]
	public long? Adjustment;

	[JsonProperty("metadata")]
	public long? Metadata;

	[JsonProperty("session")]
	public string Session;
}
}
