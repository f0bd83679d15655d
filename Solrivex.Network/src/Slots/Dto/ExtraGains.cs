/*
 * Describes one extra gain: a chance, a type string and a double value.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class ExtraGains
	{
		[JsonProperty("chance")]
		public int? Chance;
		[JsonProperty("type")]
		public string Type;
		[JsonProperty("value")]
		public double? Value;
	}
}
