/*
 * Carries only the type string of a spec group object.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class BaseSpecGroup
	{
		[JsonProperty("type")]
		public string Type;
	}
}
