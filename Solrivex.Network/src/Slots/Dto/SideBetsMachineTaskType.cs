/*
 * Six upper-case task type constants, with the same names and values as
 * SideBets.Dto.SideBetsMachineTaskType.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public static class SideBetsMachineTaskType
	{
		public const string AnyWin = "ANY_WIN";
		public const string BigWin = "BIG_WIN";
		public const string EpicWin = "EPIC_WIN";
		public const string FreeSpins = "FREE_SPINS";
		public const string MegaWin = "MEGA_WIN";
		public const string ReSpins = "RE_SPINS";
	}
}
