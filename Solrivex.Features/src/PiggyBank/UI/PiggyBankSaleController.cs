/*
 * Four popup controllers derive from PiggyBankController and differ only in the extra labels they
 * fill in. Each constructor hands every dependency unchanged to the base, so the purchase, break
 * animation, expiry timer and completion flow all behave as in the base class. Each SetupInner
 * override first calls the base, which sets the full indicator and the collectible popup, and then
 * writes its own labels. Most overrides cast View or PiggyView to a concrete view type, so pairing
 * a controller with a different view throws InvalidCastException. The base calls SetupInner during
 * OnInitializeAsync, after any immediate purchase and after the product price is cached.
 */
using Autofac;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.UI
{
	/// <summary>
	/// Sale variant that also shows the old price.
	/// </summary>
	public class PiggyBankSaleController : PiggyBankController
	{
		/// <summary>
		/// The constructor adds nothing. The base resolves the collectible helper from
		/// lifetimeScope, passing this view as its first positional parameter.
		/// </summary>
		public PiggyBankSaleController(Node view, PiggyBankOperation operation, IPiggyBankManager piggyBankManager,
			IFbLogger fbLogger, IPaymentService paymentService, IAnalyticsService analyticsService,
			IPaymentSituationsFacade paymentSituationsFacade, IBalanceUpdater balanceUpdater, IPiggyBankClientEvents piggyBankClientEvents,
			IClientProperties clientProperties, IPriceFormatter priceFormatter, IPredictableTriggerHandler triggerHandler, IVipManager vipManager, ILifetimeScope lifetimeScope)
			: base(view, operation, piggyBankManager, fbLogger, paymentService, analyticsService, paymentSituationsFacade, balanceUpdater, piggyBankClientEvents,
				clientProperties, priceFormatter, triggerHandler, vipManager, lifetimeScope)
		{
		}

		protected override void SetupInner(PiggyBankInfoDTO piggyBank)
		{
		    // The base setup runs first. The old price then comes from State.Price, and a missing
		    // price is formatted as 0 rather than hidden.
		    base.SetupInner(piggyBank);
			((PiggyBankSaleView)View).OldPriceText.Text = NumberFormatter.FormatMoney(piggyBank.State.Price.GetValueOrDefault());
		}
	}

	/// <summary>
	/// Variant showing the active promotion's multiplier in two text nodes.
	/// </summary>
	public class PiggyBankInitialBalanceMoreController : PiggyBankController
	{
		public PiggyBankInitialBalanceMoreController(Node view, PiggyBankOperation operation, IPiggyBankManager piggyBankManager,
			IFbLogger fbLogger, IPaymentService paymentService, IAnalyticsService analyticsService,
			IPaymentSituationsFacade paymentSituationsFacade, IBalanceUpdater balanceUpdater, IPiggyBankClientEvents piggyBankClientEvents,
			IClientProperties clientProperties, IPriceFormatter priceFormatter, IPredictableTriggerHandler triggerHandler, IVipManager vipManager, ILifetimeScope lifetimeScope)
			: base(view, operation, piggyBankManager, fbLogger, paymentService, analyticsService, paymentSituationsFacade, balanceUpdater, piggyBankClientEvents,
				clientProperties, priceFormatter, triggerHandler, vipManager, lifetimeScope)
		{
		}

		protected override void SetupInner(PiggyBankInfoDTO piggyBank)
		{
		    base.SetupInner(piggyBank);
			// The multiplier is read only from the promotion that GetActivePromotion returns.
			var promotion = piggyBank.GetActivePromotion();
			// Without an active promotion, both multiplier labels keep whatever text the view
			// already had.
			if (promotion == null) return;
			((PiggyBankInitialBalanceMoreView)View).MultiplierText.Text = NumberFormatter.Format(promotion.Multiplier.GetValueOrDefault());
			((PiggyBankInitialBalanceMoreView)View).MultiplierText2.Text = NumberFormatter.Format(promotion.Multiplier.GetValueOrDefault());
		}
	}

	/// <summary>
	/// Rush variant showing the active promotion's multiplier.
	/// </summary>
	public class PiggyBankRushController : PiggyBankController
	{
		public PiggyBankRushController(Node view, PiggyBankOperation operation, IPiggyBankManager piggyBankManager,
			IFbLogger fbLogger, IPaymentService paymentService, IAnalyticsService analyticsService,
			IPaymentSituationsFacade paymentSituationsFacade, IBalanceUpdater balanceUpdater, IPiggyBankClientEvents piggyBankClientEvents,
			IClientProperties clientProperties, IPriceFormatter priceFormatter, IPredictableTriggerHandler triggerHandler, IVipManager vipManager, ILifetimeScope lifetimeScope)
			: base(view, operation, piggyBankManager, fbLogger, paymentService, analyticsService, paymentSituationsFacade, balanceUpdater, piggyBankClientEvents,
				clientProperties, priceFormatter, triggerHandler, vipManager, lifetimeScope)
		{
		}

		protected override void SetupInner(PiggyBankInfoDTO piggyBank)
		{
		    base.SetupInner(piggyBank);
			var promotion = piggyBank.GetActivePromotion();
			// As in the other variants, a missing promotion leaves RushMultiplierText untouched,
			// and a missing multiplier is shown as 0.
			if (promotion == null) return;
			((PiggyBankRushPromotionView)View).RushMultiplierText.Text = NumberFormatter.Format(promotion.Multiplier.GetValueOrDefault());
		}
	}

	/// <summary>
	/// Variant that shows the extra coins as a percentage and both the current and the new coin
	/// amounts.
	/// </summary>
	public class PiggyBankCollectMoreController : PiggyBankController
	{
		public PiggyBankCollectMoreController(Node view, PiggyBankOperation operation, IPiggyBankManager piggyBankManager,
			IFbLogger fbLogger, IPaymentService paymentService, IAnalyticsService analyticsService,
			IPaymentSituationsFacade paymentSituationsFacade, IBalanceUpdater balanceUpdater, IPiggyBankClientEvents piggyBankClientEvents,
			IClientProperties clientProperties, IPriceFormatter priceFormatter, IPredictableTriggerHandler triggerHandler, IVipManager vipManager, ILifetimeScope lifetimeScope)
			: base(view, operation, piggyBankManager, fbLogger, paymentService, analyticsService, paymentSituationsFacade, balanceUpdater, piggyBankClientEvents,
				clientProperties, priceFormatter, triggerHandler, vipManager, lifetimeScope)
		{
		}

		protected override void SetupInner(PiggyBankInfoDTO piggyBank)
		{
		    base.SetupInner(piggyBank);
			var promotion = piggyBank.GetActivePromotion();
			// With no active promotion, the MoreCoinsText nodes keep their original text.
			if (promotion == null) return;
			// Every TextRendererNode under the scene root whose Id is MoreCoinsText gets the same
			// value, so a layout with several such nodes shows it in each.
			PiggyView.SceneRoot.Traverse<TextRendererNode>(t =>
				{
					if (t.Id == "MoreCoinsText")
					{
						// Converts the multiplier to an extra percentage: 1.5 shows 50, and a
						// missing multiplier shows -100.
						t.Text = NumberFormatter.Format((promotion.Multiplier.GetValueOrDefault() - 1) * 100);
					}
				});
        }

		/// <summary>
		/// Replaces the base setup entirely, so the win counter is not reset to zero and the VIP
		/// badge is not set here.
		/// </summary>
		public override void Setup(PiggyBankInfoDTO piggyBank)
		{
			((PiggyBankMoreCoinsPromotionView)PiggyView).NewWinText.Text = NumberFormatter.Format(GetCoinsAmount(piggyBank));
			((PiggyBankMoreCoinsPromotionView)PiggyView).WinText.Text = NumberFormatter.Format(piggyBank.State.CurrentAmount.GetValueOrDefault());
		}

		/// <summary>
		/// This returns the payment option's EndValue, the same value as the base. The base stores
		/// it in _coins for the win counter animation and the opened-popup tracking. The Setup
		/// override above shows it as the new amount without the Math.Round the base applies.
		/// </summary>
		protected override double GetCoinsAmount(PiggyBankInfoDTO piggyBank)
		{
			return piggyBank.PaymentOption.EndValue;
		}
	}
}
