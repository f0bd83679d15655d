/*
 * Records analytics for buying a skip of the active challenge task. Each lifecycle hook of the
 * payment base class is overridden to run the base logic first and then emit a
 * "challenges/skip_step_purchase" client event, tagged with the active task id. Successful
 * purchases and non-successful native transactions are also logged to the Facebook logger, priced
 * in USD from the skip option. The active task and its skip parameters are read once in the
 * constructor, so later changes to the challenge do not change what gets reported.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Facebook.Common;

namespace Solrivex.Features.Challenges.Services
{
	public class SkipStepPaymentAnalytics : PaymentAnalyticsBase
	{
		private readonly Challenge _challenge;
		private readonly ChallengeTaskSkipConditionParamsDTO _option;
		private readonly TaskConfigDTO _activeTask;

		public SkipStepPaymentAnalytics(ITransactionLifecycle transactionLifecycle, Challenge challenge, IAnalyticsService analyticsService, IFbLogger fbLogger)
			: base(transactionLifecycle, analyticsService, fbLogger)
		{
			_challenge = challenge;
			// Needs challenge.Info to have an active task that carries a skip condition with
			// params; otherwise construction fails.
			_activeTask = _challenge.Info.GetActiveTask();
			_option = _activeTask.SkipCondition.Params;
		}

		protected override void FinishPurchase(TransactionStatus status, IProduct product, IPaymentTransaction transaction, FinishedPurchaseDTO purchase)
		{
			base.FinishPurchase(status, product, transaction, purchase);

			if (status == TransactionStatus.Failed)
			{
				// The transaction id is added only when purchase is non-null.
				TrackEvent(PurchaseValue.Fail, product, "Can't finish transaction", purchase?.PurchaseTransaction.TransactionId);
			}
			else if (status == TransactionStatus.Success)
			{
				TrackEvent(PurchaseValue.Finished, product, null, purchase?.PurchaseTransaction.TransactionId);
				FbLogger.LogPurchase(GetPrice(), "USD", "challenge_skip_step", _activeTask.Id.ToString());
			}
		}

		protected override string GetProviderProductId()
		{
			return _option.ProviderProductId;
		}

		protected override double GetPrice()
		{
			return _option.Price;
		}

		protected override void NativeTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
		{
			base.NativeTransactionReceived(status, product, tx);

			if (status == TransactionStatus.Failed)
				TrackEvent(PurchaseValue.Fail, product, "Can't start native transaction", tx.TransactionId);
			else if (status == TransactionStatus.Canceled)
				TrackEvent(PurchaseValue.Canceled, product, "User canceled", tx.TransactionId);

			// Every status other than Success is logged as a cancel, including Failed as well as
			// Canceled, with the status name as the reason.
			if (status != TransactionStatus.Success)
			{
				FbLogger.LogPurchaseCanceled(GetPrice(), "USD", "challenge_skip_step", _activeTask.Id.ToString(), status.ToString());
			}
		}

		protected override void ServerTransactionReceived(TransactionStatus status, IProduct product, PurchaseTransactionDTO tx)
		{
			base.ServerTransactionReceived(status, product, tx);

			// Unlike the native hook, only Failed is tracked here, and there is no Facebook log.
			if (status == TransactionStatus.Failed)
				TrackEvent(PurchaseValue.Fail, product, "Can't start serever transaction");
		}

		protected override void ProductReceived(TransactionStatus status, IProduct product)
		{
			base.ProductReceived(status, product);

			if (status == TransactionStatus.Failed)
				TrackEvent(PurchaseValue.Fail, product, "Can't get product");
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
		/// Builds one client event. The description of status becomes the event value, and a
		/// transaction id is attached only when txId has a value. The extra params always start
		/// with the skip option's price and product id, then add the store product and the message
		/// if present. For example, price 4.99, id "p1", no product and message "User canceled"
		/// give "Our product: (4.99 p1); User canceled".
		/// </summary>
		private void TrackEvent(PurchaseValue status, IProduct product, string message, long? txId = null)
		{
			var valueAsString = status.GetDescription();

			var fluentEvent = new FluentClientEvent("challenges", "skip_step_purchase")
				.WithEventValue(valueAsString)
				.WithInitiator("skip_step_button")
				.WithInitiatorId("skip_step_click")
				.WithFeatureId(_activeTask.Id.ToString());

			if (txId != null)
			{
				fluentEvent = fluentEvent.WithTransactionId(txId.ToString());
			}

			var additionalParams = string.Format("Our product: ({0} {1})", _option.Price, _option.ProviderProductId);
			if (product != null)
			{
				additionalParams += string.Format("; Native product: ({0}, {1}, {2})", product.ProductId, product.LocalCurrencyCode, product.LocalCurrencyAmount);
			}

			if (message != null)
			{
				additionalParams += "; " + message;
			}
			
			fluentEvent = fluentEvent.WithAdditionalParams(additionalParams);
			// The false flag is passed unchanged to the analytics service; its meaning lies in
			// that service.
			AnalyticsService.TrackEvent(fluentEvent, false);
		}

		protected override string Prefix => "CHALLENGE_";
	}
}
