/*
 * Identifies a social gift bonus by a string id.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class SocialGiftBonus
	{
		[JsonProperty("id")]
		public string Id;
	}
}
