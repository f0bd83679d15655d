/*
 * Turns purchase lifecycle callbacks for one booster payment option into "daily_b_booster" client
 * events and Facebook purchase logs. Each override calls its base version first, then, for the
 * statuses it handles, passes a fixed value and message to the private TrackEvent, which builds
 * one event tagged with the option's type and id. The payment option given to the constructor
 * supplies the price, product id, type and id for every event and log. A successful finish logs a
 * purchase to Facebook, and any non-success native result logs a cancel, both in USD.
 */
using System;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MegaBonus.Services
{
	/// <summary>
	/// Booster purchase analytics under the "daily_b_booster" category. Subclasses change only the
	/// event name.
	/// </summary>
	public class MegaBonusPaymentAnalytics : PaymentAnalyticsBase
	{
		/// <summary>
		/// Read on every event and every Facebook log, so it must be non-null from construction on.
		/// </summary>
		private readonly PaymentOptionBase _paymentOption;

		protected override string Prefix => "DailyBonus_";

		public MegaBonusPaymentAnalytics(ITransactionLifecycle transactionLifecycle, PaymentOptionBase paymentOption, IAnalyticsService analyticsService, IFbLogger fbLogger) : base(transactionLifecycle, analyticsService, fbLogger)
		{
			_paymentOption = paymentOption;
		}

		protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
		{
			base.FinishPurchase(status, product, transaction, purchase);
			if (status == TransactionStatus.Failed)
			{
				// A null purchase gives a null id, so TrackEvent leaves the transaction id off the
				// event.
				TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
			}
			else if (status == TransactionStatus.Success)
			{
				TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
				// Reported to Facebook under the "vip_unlock_tier_purchase" name rather than a
				// booster name.
				FbLogger.LogPurchase(GetPrice(), "USD", "vip_unlock_tier_purchase", _paymentOption.Id.ToString());
			}
		}

		protected override string GetProviderProductId()
		{
			return _paymentOption.ProviderProductId;
		}

		protected override double GetPrice()
		{
			return _paymentOption.Price;
		}

		/// <summary>
		/// For Failed and Canceled, tx.TransactionId is read, so callers must pass a non-null tx
		/// for those statuses.
		/// </summary>
		protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
		{
			base.NativeTransactionReceived(status, product, tx);
			if (status == TransactionStatus.Failed)
			{
				TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
			}
			else if (status == TransactionStatus.Canceled)
			{
				TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);
			}
			// Any non-success native result is logged to Facebook as a cancel.
			if (status != TransactionStatus.Success)
			{
				FbLogger.LogPurchaseCanceled(GetPrice(), "USD", "vip_unlock_tier_purchase", _paymentOption.Id.ToString(), status.ToString());
			}
		}

		/// <summary>
		/// Server and product failures carry no transaction id even though tx is available here.
		/// </summary>
		protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
		{
			base.ServerTransactionReceived(status, product, tx);
			if (status == TransactionStatus.Failed)
			{
				TrackEvent(PurchaseValue.Fail, product, "Can't start serever transaction");
			}
		}

		protected override void ProductReceived(TransactionStatus status, IProduct product)
		{
			base.ProductReceived(status, product);
			if (status == TransactionStatus.Failed)
			{
				TrackEvent(PurchaseValue.Fail, product, "Can't get product");
			}
		}

		/// <summary>
		/// Account, store login and start events pass no native product, so their params hold only
		/// our product part and any message.
		/// </summary>
		protected override void OnAbsentPaymentAccount()
		{
			base.OnAbsentPaymentAccount();
			TrackEvent(PurchaseValue.Fail, null, "Payment account is absent");
		}

		protected override void LoginToStoreNeeded()
		{
			base.LoginToStoreNeeded();
			TrackEvent(PurchaseValue.NotAuthenticatedToStore, null, null);
		}

		protected override void StartPurchase()
		{
			base.StartPurchase();
			TrackEvent(PurchaseValue.Started, null, null);
		}

		private void TrackEvent(PurchaseValue status, IProduct product, string message, long? txId = null)
		{
			// The category matches the purchase source that MegaBonusPurchaseSuccessHandler
			// checks.
			FluentClientEvent fluentClientEvent = new FluentClientEvent("daily_b_booster", GetEventName()).WithEventValue(status.GetDescription()).WithInitiator(_paymentOption.Type).WithFeatureId(_paymentOption.Id.ToString());
			// A long? prints as the plain number, so 12345 becomes "12345".
			if (txId.HasValue)
			{
				fluentClientEvent = fluentClientEvent.WithTransactionId(txId.ToString());
			}
			// Example: "Our product: (4.99 pid); Native product: (pid, EUR, 4.49); User canceled".
			string text = $"Our product: ({_paymentOption.Price} {_paymentOption.ProviderProductId})";
			if (product != null)
			{
				text += $"; Native product: ({product.ProductId}, {product.LocalCurrencyCode}, {product.LocalCurrencyAmount})";
			}
			if (message != null)
			{
				text = text + "; " + message;
			}
			fluentClientEvent = fluentClientEvent.WithAdditionalParams(text);
			AnalyticsService.TrackEvent(fluentClientEvent);
		}

		/// <summary>
		/// Maps the option type to the booster event. Unrecognised types become "unknown_booster".
		/// </summary>
		protected virtual string GetEventName()
		{
			// These are the same two booster kinds that MegaBonusExtensions looks up in the wheel
			// info.
			string type = _paymentOption.Type;
			if (type == "add_mega_bonus_button")
			{
				return "add_mega_bonus_purchase";
			}
			if (type == "x2_prizes_button")
			{
				return "x2_prizes_purchase";
			}
			// Any other type, null included, lands here rather than throwing.
			return "unknown_booster";
		}
	}
}
