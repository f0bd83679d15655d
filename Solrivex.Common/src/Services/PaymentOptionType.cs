/*
 * Lists payment option kinds, each tagged with a Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
	/// <summary>
	/// Values are set explicitly, 0 to 5, so each member keeps its number if members are reordered;
	/// for example XpBooster is 0 with Description "experience_booster".
	/// </summary>
	public enum PaymentOptionType
	{
		[Description("experience_booster")]
		XpBooster = 0,

		[Description("contest_booster")]
		ContestBooster = 1,

		[Description("free_spins")]
		FreeSpins = 2,

		[Description("subscriptions")]
		Subscriptions = 3,

		[Description("extra_win_indicator")]
		ExtraWinIndicator = 4,

		[Description("daily_bonus_wheel")]
		DailyBonusWheel = 5
    }
}
