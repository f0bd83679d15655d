/*
 * Purchase sources with Description tags; the tags mix camelCase, snake_case and one capitalised
 * value, so use the exact strings.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
	public enum PaymentSource
	{
		[Description("paymentPage")] PaymentPage,
		[Description("personalOffer")] PersonalOffer,
		[Description("piggyBank")] PiggyBank,
		[Description("free_spin_rebuy")]
		FreeSpinReBuy,
		[Description("buy_feature_fs")]
		BuyFeature,
		[Description("daily_wheels")]
		DailyWheels,
		[Description("InboxPersonalOffer")]
		InboxPersonalOffer
	}
}
