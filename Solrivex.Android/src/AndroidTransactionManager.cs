/*
 * Runs in-app purchases through BillingServiceFacade. Initialize connects, StartTransaction buys
 * an AndroidProduct and wraps the returned Purchase, and ProcessUnfinishedTransactions hands owned
 * in-app purchases to the events handler as recovered transactions. SetupEventsHandler must be
 * called before recovery, which does nothing without a handler. Deinitialize clears the handler
 * and disconnects, and Dispose disposes the facade.
 */
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using MetroLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.BillingClient.Api;

namespace Solrivex.Android
{
	public class AndroidTransactionManager : ITransactionManager, IDisposable
	{
		private readonly BillingServiceFacade _billingService;
		private readonly Dictionary<string, TaskCompletionSource<IPaymentTransaction>> _transactionTaskSources;
		private INativeTransactionEventsHandler _nativeTransactionEventsHandler;
		private readonly IUserInfoHolder _userInfoHolder;

		public AndroidTransactionManager(BillingServiceFacade billingService, IUserInfoHolder userInfoHolder)
		{
			_billingService = billingService;
			_userInfoHolder = userInfoHolder;
			_transactionTaskSources = new Dictionary<string, TaskCompletionSource<IPaymentTransaction>>();
		}

		public void SetupEventsHandler(INativeTransactionEventsHandler nativeTransactionEventsHandler)
		{
			_nativeTransactionEventsHandler = nativeTransactionEventsHandler;
		}

		public async Task<IPaymentTransaction> StartTransaction(IProduct product, bool isSubscription)
		{
			// Only AndroidProduct carries the SkuDetails the facade needs for a purchase, so any
			// other IProduct is rejected.
			var p = product as AndroidProduct;
			if (p == null)
			{
				throw new NotSupportedException("Product should be android product");
			}

			// A second purchase is refused while an entry for the same product id exists.
			if (_transactionTaskSources.ContainsKey(product.ProductId))
			{
				throw new PurchaseException($"Purchase for {product.ProductId} is already running!");
			}

			// The handler may be null here, and the facade's notification then does nothing.
			Purchase purchase = await _billingService.BuyProduct(p.NativeProduct, _nativeTransactionEventsHandler);

			return new AndroidPaymentTransaction(_billingService, purchase);
		}

		public async Task ProcessUnfinishedTransactions()
		{
			if (_nativeTransactionEventsHandler == null)
				return;

			// Only in-app purchases are queried. The results arrive later through the callback, so
			// this task completes before any purchase is recovered.
			_billingService.GetPurchases(BillingClient.SkuType.Inapp, HandlePurchasesForInapp);
		}

		private async void HandlePurchasesForInapp(BillingResult billingResult, List<Purchase> purchases)
		{
			// Recovers only purchases whose payload is blank or equals the current user's id,
			// which skips purchases made under another account. Each recovery is awaited before
			// the next one starts.
			foreach (var purchase in purchases.Where(p =>
				         string.IsNullOrWhiteSpace(p.DeveloperPayload) ||
				         p.DeveloperPayload == _userInfoHolder.User.UserId))
			{
				await _nativeTransactionEventsHandler.OnTransactionRecovered(
					new AndroidPaymentTransaction(_billingService, purchase));
			}
		}

		public async Task Initialize()
		{
			await _billingService.Connect();
		}

		public Task Deinitialize()
		{
			_nativeTransactionEventsHandler = null;
			_billingService.Disconect();
			// Returns an already completed task, since disconnecting is synchronous.
			return Task.FromResult(VoidType.Value);
		}

		public bool CanMakePayments => _billingService.CanMakePayments;

		public bool HasPaymentAccount => _billingService.SupportPurchase;
		/// <summary>
		/// Reports support for subscriptions whatever the state of the billing service.
		/// </summary>
		public bool SupportSubscriptions => true;

		public void Dispose()
		{
			_billingService.Dispose();
		}
	}
}
