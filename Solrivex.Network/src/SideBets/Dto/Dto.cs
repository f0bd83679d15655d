/*
 * Two static classes of upper-case string constants, one for task ranks and one for task types.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SideBets.Dto
{
	public static class SideBetsMachineTaskRank
	{
		public const string High = "HIGH";
		public const string Low = "LOW";
		public const string Med = "MED";
	}
}
namespace Solrivex.Network.Api.SideBets.Dto
{
	/// <summary>
	/// Slots.Dto.SideBetsMachineTaskType declares the same six names with equal values.
	/// </summary>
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
