/*
 * Payment analytics for mega bonus purchases that changes only the event name, picked from the
 * button that started the purchase.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Features.MegaBonus.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MegaBonus.Services
{
	internal class MegaBonusFreeSpinPaymentAnalytics : MegaBonusPaymentAnalytics
	{
		private readonly ButtonType _button;

		public MegaBonusFreeSpinPaymentAnalytics(ITransactionLifecycle transactionLifecycle, PaymentOptionBase paymentOption, IAnalyticsService analyticsService, IFbLogger fbLogger, ButtonType button) : base(transactionLifecycle, paymentOption, analyticsService, fbLogger)
		{
			_button = button;
		}

		protected override string GetEventName()
		{
			// Each of the four known button descriptions maps to its own purchase event name; any
			// other button gives "unknown_button" instead of failing.
			switch (_button.GetDescription())
			{
			case "spin_button":
				return "spin_button_purchase";
			case "add_upper_free_spins":
				return "upper_free_spins_purchase";
			case "add_lower_free_spins":
				return "lower_free_spins_purchase";
			case "shop_buy_spin":
				return "free_spins_purchase";
			default:
				return "unknown_button";
			}
		}
	}
}
