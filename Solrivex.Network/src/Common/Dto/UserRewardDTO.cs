/*
 * One reward entry: an optional amount plus currency, resource and status strings.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class UserRewardDTO
{
	[JsonProperty("amount")]
	public double? Amount;

	[JsonProperty("currency")]
	public string Currency;

	[JsonProperty("resource")]
	public string Resource;

	[JsonProperty("status")]
	public string Status;
}
}
