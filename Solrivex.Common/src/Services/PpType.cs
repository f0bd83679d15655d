/*
 * Lists page types, each tagged with a Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
	/// <summary>
	/// Without explicit values, members take 0 to 5 by order; DailyBonus maps to
	/// "daily_bonus_wheel", the same string as PaymentOptionType.DailyBonusWheel.
	/// </summary>
	public enum PpType
	{
		[Description("default")]
		Default,
		[Description("daily_bonus_wheel")]
		DailyBonus,
		[Description("boosters")]
		Boosters,
		[Description("subscriptions")]
		Subscriptions,
		[Description("promoted_products")]
		PromotedProducts,
		[Description("promoted_products_view")]
		PromotedProductsView,
	}
}
