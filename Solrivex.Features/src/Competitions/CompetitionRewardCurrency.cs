/*
 * Competition reward currencies; CoinsPack maps to usd and BonusWheel to free_spins, so compare
 * Description strings, not member names.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Competitions
{
	// ReSharper disable once InconsistentNaming
	public enum CompetitionRewardCurrency
	{
		[Description("coins")]
		Coins,

		[Description("usd")]
		CoinsPack,

		[Description("free_spins")]
		BonusWheel,

		[Description("machine_free_spins")]
		FreeSpin,

		[Description("vip_points")]
		LoyaltyPoints,
	}
}
