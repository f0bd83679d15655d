/*
 * Ten upper-case string constants for where free spins came from, such as RE_BUY or STATIC_MODULE.
 * Callers read them directly and match them case-sensitively.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public static class FreeSpinsReceivedFrom
	{
		public const string BaseGame = "BASE_GAME";
		public const string Bonus = "BONUS";
		public const string Compensation = "COMPENSATION";
		public const string Competition = "COMPETITION";
		public const string Internal = "INTERNAL";
		public const string Minigame = "MINIGAME";
		public const string Purchase = "PURCHASE";
		public const string ReBuy = "RE_BUY";
		public const string Retrigger = "RETRIGGER";
		public const string StaticModule = "STATIC_MODULE";
	}
}
