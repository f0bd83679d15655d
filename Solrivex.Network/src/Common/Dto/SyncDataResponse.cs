/*
 * Sync reply carrying a single optional long value under the key now.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class SyncDataResponse
{
	[JsonProperty("now")]
	public long? Now;
}
}
