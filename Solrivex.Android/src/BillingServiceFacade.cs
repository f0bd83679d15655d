/*
 * Wraps IBillingService with helpers that send requests and turn failed responses into domain
 * exceptions, for product lookup, buying, consuming and querying purchases. GetProduct and
 * BuyProduct first require a connected service that supports purchases. The constructor subscribes
 * to the payment activity's result event.
 */
using Android.App;
using Android.BillingClient.Api;
using Android.Content;
using Solrivex.Android.Common.Payments;
using Solrivex.Common;
using Solrivex.Common.Services;
using MetroLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using InAppBilling.Android;

namespace Solrivex.Android
{
	public class BillingServiceFacade : IDisposable
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AndroidBillingServiceFacade");
		private readonly IBillingService _billingService;
		private readonly IUserInfoHolder _userInfoHolder;
		private readonly IPaymentActivity _paymentActivity;

		public BillingServiceFacade(IPaymentActivity paymentActivity, IBillingService billingService,
			IUserInfoHolder userInfoHolder)
		{
			_billingService = billingService;
			_userInfoHolder = userInfoHolder;
			_paymentActivity = paymentActivity;
			_paymentActivity.HandleActivityResult += HandleActivityResult;
		}

		/// <summary>
		/// Заглушка чтобы мы были. Не удалять!
		/// </summary>
		private void HandleActivityResult(int requestCode, Result resultCode, Intent data)
		{
		}

		public Task Connect()
		{
			return _billingService.Connect();
		}

		public void Disconect()
		{
			_billingService.Disconect();
		}

		public async Task<SkuDetails> GetProduct(string productId, bool isSubscription)
		{
			if (!SupportPurchase)
			{
				throw new ProductRequestException("Can not connect to product store");
			}

			// Subscriptions use the Subs type and all other products use Inapp. The request names
			// one id, so the first returned detail is that product.
			var request = new GetSkuDetails(isSubscription ? BillingClient.SkuType.Subs : BillingClient.SkuType.Inapp,
				new List<string>() { productId });
			var response = await _billingService.SendRequest(request);
			if (!response.Success)
			{
				throw new ProductRequestException(response.Message);
			}

			// An empty detail list means the store doesn't know the id. This is reported as a
			// missing product instead of returning null.
			if (response.Details.Count == 0)
			{
				throw new ProductRequestException($"Product {productId} does not exist");
			}

			return response.Details.FirstOrDefault();
		}

		public void GetPurchases(string itemType, Action<BillingResult, List<Purchase>> action)
		{
			_billingService.QueryPurchases(itemType, action);
		}

		public async Task<Purchase> BuyProduct(SkuDetails product,
			INativeTransactionEventsHandler nativeTransactionEventsHandler)
		{
			if (!SupportPurchase)
			{
				throw new PurchaseException();
			}

			// The buy request always uses the in-app type and sends the current user's id with the
			// SKU. AndroidTransactionManager's recovery filter compares purchase payloads with
			// this same id.
			var request = new GetBuyIntent(product.Sku, BillingClient.SkuType.Inapp, _userInfoHolder.User.UserId);
			GetBuyIntentResponse response;
			try
			{
				response = await _billingService.SendRequest(request);
			}
			catch (Exception e)
			{
				throw new PurchaseException(product.Description, e);
			}

			// The handler hears the outcome before success is checked, so failures and
			// cancellations are reported too. The order id and receipt are null when no purchase
			// came back.
			nativeTransactionEventsHandler?.OnTransactionDetailsReceived(new NativeTransactionDescription
			{
				Id = response.Purchase?.OrderId,
				Status = ((BillingResponseCode)response.ResponseCode).ToString(),
				Receipt = response.Purchase?.OriginalJson
			});
			// A cancellation by the user gets its own exception type, so callers can tell it apart
			// from other failures.
			if (!response.Success && response.ResponseCode == (int)BillingResponseCode.UserCancelled)
			{
				throw new UserCanceledException(response.Message);
			}

			if (!response.Success)
			{
				throw new PurchaseException(response.Message);
			}

			return response.Purchase;
		}

		public async Task<Purchase> BuySubscription(SkuDetails product, string[] currentSubscriptions)
		{
			return null;
		}

		public async Task ConsumePurchase(Purchase purchase)
		{
			var request = new ConsumePurchase(purchase);
			await _billingService.SendRequest(request);
		}

		public bool CanMakePayments => true;

		/// <summary>
		/// Purchasing needs both a live connection and purchase support. Either one alone makes
		/// GetProduct and BuyProduct throw.
		/// </summary>
		public bool SupportPurchase => _billingService.Connected && _billingService.PurchasesSupported;

		public void Dispose()
		{
			_billingService.Dispose();
		}
	}
}
