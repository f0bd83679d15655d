/*
 * Three upper-case string constants for kinds of bet calculation.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public static class BetCalculation
	{
		public const string Average = "AVERAGE";
		public const string Default = "DEFAULT";
		public const string FreeSpins = "FREE_SPINS";
	}
}
