/*
 * Reports free spin rebuy purchases. Each lifecycle override runs the base handler, then emits a
 * "free_spin_rebuy" client event through the private TrackEvent. A successful finish is also
 * logged to Facebook as a purchase under "rebuy_fs_purchase" in USD, and any non-success native
 * result as a cancel. The payment option passed in supplies the price, provider product id, type
 * and id for every event. In callbacks that take a status, only Failed, Canceled and Success
 * produce client events, and other statuses reach the base handler alone.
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
	/// Analytics for free spin rebuys. It matches the feature buy flow but uses the
	/// "free_spin_rebuy" category and the "rebuy_fs_purchase" Facebook name.
	/// </summary>
	public class RebuyPaymentAnalytics : PaymentAnalyticsBase
	{
		private readonly PaymentOptionBase _paymentOption;

		/// <summary>
		/// This prefix is separate from the "free_spin_rebuy" category and the Facebook name used
		/// below.
		/// </summary>
		protected override string Prefix => "Rebuy_FS_";

		public RebuyPaymentAnalytics(ITransactionLifecycle transactionLifecycle, PaymentOptionBase paymentOption, IAnalyticsService analyticsService, IFbLogger fbLogger) : base(transactionLifecycle, analyticsService, fbLogger)
		{
			_paymentOption = paymentOption;
		}

		protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
		{
			base.FinishPurchase(status, product, transaction, purchase);
			if (status == TransactionStatus.Failed)
			{
				// PurchaseValue.Error status. PurchaseTransaction must be non-null whenever the
				// purchase itself is present.
				TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
			}
			else if (status == TransactionStatus.Success)
			{
				// The transaction id is passed here as well, so a finished event can be matched to
				// its transaction whenever the purchase is present.
				TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
				// Only a successful finish reports a purchase to Facebook.
				FbLogger.LogPurchase(GetPrice(), "USD", "rebuy_fs_purchase", _paymentOption.Id.ToString());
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

		protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
		{
			base.NativeTransactionReceived(status, product, tx);
			if (status == TransactionStatus.Failed)
			{
				// TransactionId is read from tx for Failed and Canceled, so tx must be non-null
				// for those statuses.
				TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
			}
			else if (status == TransactionStatus.Canceled)
			{
				TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);
			}
			// Any native status other than Success counts as a cancel for Facebook, Error
			// included.
			if (status != TransactionStatus.Success)
			{
				FbLogger.LogPurchaseCanceled(GetPrice(), "USD", "rebuy_fs_purchase", _paymentOption.Id.ToString(), status.ToString());
			}
		}

		protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
		{
			base.ServerTransactionReceived(status, product, tx);
			if (status == TransactionStatus.Failed)
			{
				// No transaction id is attached here, even though tx is passed in.
				TrackEvent(PurchaseValue.Fail, product, "Can't start serever transaction");
			}
		}

		protected override void ProductReceived(TransactionStatus status, IProduct product)
		{
			base.ProductReceived(status, product);
			if (status == TransactionStatus.Failed)
			{
				// A failed product lookup may still pass the product, and its native details are
				// then added to the params.
				TrackEvent(PurchaseValue.Fail, product, "Can't get product");
			}
		}

		protected override void OnAbsentPaymentAccount()
		{
			base.OnAbsentPaymentAccount();
			// With no product, the params read only "Our product: (price id); Payment account is
			// absent".
			TrackEvent(PurchaseValue.Fail, null, "Payment account is absent");
		}

		protected override void LoginToStoreNeeded()
		{
			base.LoginToStoreNeeded();
			// A null message leaves the params with just the product part.
			TrackEvent(PurchaseValue.NotAuthenticatedToStore, null, null);
		}

		protected override void StartPurchase()
		{
			base.StartPurchase();
			TrackEvent(PurchaseValue.Started, null, null);
		}

		/// <summary>
		/// Builds one free_spin_rebuy event. The native product and message parts are added only
		/// when present.
		/// </summary>
		private void TrackEvent(PurchaseValue status, IProduct product, string message, long? txId = null)
		{
			FluentClientEvent fluentClientEvent = new FluentClientEvent("free_spin_rebuy", GetEventName()).WithEventValue(status.GetDescription()).WithInitiator(_paymentOption.Type).WithFeatureId(_paymentOption.Id.ToString());
			// Events from callbacks without a transaction, such as start or login, skip this
			// branch.
			if (txId.HasValue)
			{
				fluentClientEvent = fluentClientEvent.WithTransactionId(txId.ToString());
			}
			// For example, price 2.99 and id "fs_pack" give "Our product: (2.99 fs_pack)", with
			// the price formatted by the current culture.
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
		/// Returns the category name as the event name. An override changes only the name, and the
		/// category stays "free_spin_rebuy".
		/// </summary>
		protected virtual string GetEventName()
		{
			return "free_spin_rebuy";
		}
	}
}
