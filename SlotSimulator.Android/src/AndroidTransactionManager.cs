/*
 * Runs store purchases through the billing facade. Initialize connects the facade, and product
 * lookups and purchases need that connection. StartTransaction buys an AndroidProduct and wraps
 * the purchase. ProcessUnfinishedTransactions hands each owned in-app purchase to the recovery
 * handler so it can be delivered and finished. Deinitialize drops the handler and disconnects.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Util;

namespace SlotSimulator.Android
{
	public class AndroidTransactionManager : ITransactionManager, IDisposable
	{
		private readonly BillingServiceFacade _billingService;

		private readonly Dictionary<string, TaskCompletionSource<IPaymentTransaction>> _transactionTaskSources;

		private INativeTransactionEventsHandler _recoveryListener;

		public AndroidTransactionManager(BillingServiceFacade billingService)
		{
			_billingService = billingService;
			_transactionTaskSources = new Dictionary<string, TaskCompletionSource<IPaymentTransaction>>();
		}

		public void SetupEventsHandler(INativeTransactionEventsHandler recoveryListener)
		{
			_recoveryListener = recoveryListener;
		}

		public async Task<IPaymentTransaction> StartTransaction(IProduct product)
		{
			// Products from other stores are rejected, because buying needs the native SKU detail.
			var androidProduct = product as AndroidProduct;
			if (androidProduct == null)
			{
				throw new NotSupportedException("Product should be android product");
			}

			if (_transactionTaskSources.ContainsKey(product.ProductId))
			{
				throw new PurchaseException(string.Format("Purchase for {0} is already running!", product.ProductId));
			}

			var purchase = await _billingService.BuyProduct(androidProduct.NativeProduct);
			return new AndroidPaymentTransaction(_billingService, purchase);
		}

		public async Task ProcessUnfinishedTransactions()
		{
			// With no handler set nothing is queried, so SetupEventsHandler must run before
			// recovery.
			if (_recoveryListener == null)
				return;

			// Only the in-app item type is queried. Each purchase is awaited in turn, so the
			// handler sees them one at a time.
			var purchases = await _billingService.GetPurchases("inapp");
			foreach (var purchase in purchases)
			{
				await _recoveryListener.OnTransactionRecovered(new AndroidPaymentTransaction(_billingService, purchase));
			}
		}

		public async Task Initialize()
		{
			await _billingService.Connect();
		}

		public Task Deinitialize()
		{
			// Clearing the handler makes later recovery calls return at once.
			_recoveryListener = null;
			_billingService.Disconect();

			return Task.FromResult(VoidType.Value);
		}

		public bool CanMakePayments
		{
			get { return _billingService.CanMakePayments; }
		}

		public bool HasPaymentAccount
		{
			get { return true; }
		}

		/// <summary>
		/// Every purchase here is bought as "inapp", so subscriptions are not supported.
		/// </summary>
		public bool SupportSubscriptions
		{
			get { return false; }
		}

		public void Dispose()
		{
			_billingService.Dispose();
		}

		/// <summary>
		/// The subscription flag is ignored, and every purchase goes through the in-app path.
		/// </summary>
		public Task<IPaymentTransaction> StartTransaction(IProduct product, bool isSubscription)
		{
			return StartTransaction(product);
		}
	}
}
