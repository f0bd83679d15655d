/*
 * Self-referencing bonus game node: NewInstance is another BonusGame, so the nesting has no fixed
 * depth.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class BonusGame
	{
		[JsonProperty("newInstance")]
		public BonusGame NewInstance;

		[JsonProperty("bonusConfigContainer")]
		public BonusConfigContainer BonusConfigContainer;
	}
}
