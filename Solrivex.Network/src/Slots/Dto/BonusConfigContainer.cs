/*
 * Pairs a bonus configuration with a loosely typed map of round buttons.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class BonusConfigContainer
	{
		[JsonProperty("roundButtons")]
		public JsonMap RoundButtons;
		[JsonProperty("bonusConfig")]
		public BonusConfig BonusConfig;
	}
}
