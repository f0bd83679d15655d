/*
 * Identifies a social gift bonus by a string id only.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class SocialGiftBonusDTO
{
	[JsonProperty("id")]
	public string Id;
}
}
