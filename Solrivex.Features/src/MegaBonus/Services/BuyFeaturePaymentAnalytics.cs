/*
 * Reports each stage of buying one payment option as "buy_feature" client events, and logs
 * successful and failed native purchases to the Facebook logger. Each override calls the base
 * handler first and then adds its own event, so the base behaviour is kept. All events go through
 * TrackEvent, which joins our product, the store product and a message into one text. GetEventName
 * is virtual so that subclasses can rename the event while keeping the "buy_feature" category.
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
	public class BuyFeaturePaymentAnalytics : PaymentAnalyticsBase
	{
		private readonly PaymentOptionBase _paymentOption;

		protected override string Prefix => "buy_feature_";

		public BuyFeaturePaymentAnalytics(ITransactionLifecycle transactionLifecycle, PaymentOptionBase paymentOption, IAnalyticsService analyticsService, IFbLogger fbLogger) : base(transactionLifecycle, analyticsService, fbLogger)
		{
			_paymentOption = paymentOption;
		}

		protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
		{
			base.FinishPurchase(status, product, transaction, purchase);
			if (status == TransactionStatus.Failed)
			{
				// When purchase is null, the transaction id is null and no id is added to the
				// event.
				TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
			}
			else if (status == TransactionStatus.Success)
			{
				TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
				// The price sent is the option's own price, labelled USD, not the store's local
				// amount.
				FbLogger.LogPurchase(GetPrice(), "USD", "buy_feature_purchase", _paymentOption.Id.ToString());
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
				TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
			}
			else if (status == TransactionStatus.Canceled)
			{
				TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);
			}
			// Every native status other than Success, not only Failed and Canceled, logs a
			// canceled purchase to Facebook, while only those two also send a client event.
			if (status != TransactionStatus.Success)
			{
				FbLogger.LogPurchaseCanceled(GetPrice(), "USD", "buy_feature_purchase", _paymentOption.Id.ToString(), status.ToString());
			}
		}

		protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
		{
			base.ServerTransactionReceived(status, product, tx);
			if (status == TransactionStatus.Failed)
			{
				// No transaction id is passed here, unlike the native stage, so the event has
				// none.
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

		/// <summary>
		/// Price 4.99, provider id "p1", a store product ("p1", "EUR", 4.5) and message "User
		/// canceled" give the text "Our product: (4.99 p1); Native product: (p1, EUR, 4.5); User
		/// canceled"; a null product or message drops its part.
		/// </summary>
		private void TrackEvent(PurchaseValue status, IProduct product, string message, long? txId = null)
		{
			FluentClientEvent fluentClientEvent = new FluentClientEvent("buy_feature", GetEventName()).WithEventValue(status.GetDescription()).WithInitiator(_paymentOption.Type).WithFeatureId(_paymentOption.Id.ToString());
			if (txId.HasValue)
			{
				fluentClientEvent = fluentClientEvent.WithTransactionId(txId.ToString());
			}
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
		/// The default name matches the category; subclasses override it to tell purchase sources
		/// apart.
		/// </summary>
		protected virtual string GetEventName()
		{
			return "buy_feature";
		}
	}
}
