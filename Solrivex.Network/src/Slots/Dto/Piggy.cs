/*
 * Describes one piggy prize by type, uuid and coins multiplier.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class Piggy
	{
		[JsonProperty("coinsMultiplier")]
		public double? CoinsMultiplier;
		[JsonProperty("type")]
		public string Type;
		[JsonProperty("uuid")]
		public string Uuid;
	}
}
