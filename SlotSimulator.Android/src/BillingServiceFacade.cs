/*
 * Puts async, exception-based methods in front of the in-app billing service. Each call builds a
 * typed billing request, sends it and casts the reply to its response type. A failed reply becomes
 * a product or purchase exception. The facade also forwards the payment activity's results into
 * the service, and the purchase flow needs them to complete. Product lookups and purchases throw
 * unless Connect has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Solrivex.Common;
using MetroLog;

namespace SlotSimulator.Android
{
    public class BillingServiceFacade : IDisposable
    {
        private readonly InAppBilling.Android.IBillingService _billingService;
        private readonly IPaymentActivity _paymentActivity;

        public BillingServiceFacade(IPaymentActivity paymentActivity, InAppBilling.Android.IBillingService billingService)
        {
            _billingService = billingService;
            _paymentActivity = paymentActivity;

            // Subscribing in the constructor means activity results reach the billing service from
            // the start, and this class never detaches the handler.
            _paymentActivity.HandleActivityResult += HandleActivityResult;
        }

        private void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // The Android result code is passed on as its integer value.
            _billingService.HandleActivityResult(requestCode, (int)resultCode, data);
        }

        public Task Connect()
        {
            return _billingService.Connect();
        }

        public void Disconect()
        {
            _billingService.Disconect();
        }

        public async Task<InAppBilling.Android.SkuDetail> GetProduct(string productId)
        {
            // Both a live connection and purchase support are required; see SupportPurchase.
            if (!SupportPurchase)
            {
                throw new ProductRequestException("Can not connect to product store");
            }

            // Requests a single id of the in-app type, and the response's Details list holds the
            // matches.
            var request = new InAppBilling.Android.GetSkuDetails("inapp", new[] { productId });
            var response = (InAppBilling.Android.GetSkuDetailsResponse)await _billingService.SendRequest(request);
            if (!response.Success)
            {
                throw new ProductRequestException(response.Message);
            }

            // An empty list means the store does not know the id, so reaching the return
            // guarantees at least one entry.
            if (response.Details.Count == 0)
            {
                throw new ProductRequestException(string.Format("Product {0} does not exist", productId));
            }

            return response.Details.FirstOrDefault();
        }

        public async Task<InAppBilling.Android.SkuDetail> GetProduct(string productId, bool isSubscription)
        {
            if (!SupportPurchase)
            {
                throw new ProductRequestException("Can not connect to product store");
            }

            // The flag picks the subscription type instead of in-app, and the checks that follow
            // match the single-argument overload.
            var request = new InAppBilling.Android.GetSkuDetails(isSubscription ? "subs" : "inapp", new[] { productId });
            var response = (InAppBilling.Android.GetSkuDetailsResponse)await _billingService.SendRequest(request);
            if (!response.Success)
            {
                throw new ProductRequestException(response.Message);
            }

            if (response.Details.Count == 0)
            {
                throw new ProductRequestException(string.Format("Product {0} does not exist", productId));
            }

            return response.Details.FirstOrDefault();
        }

        public async Task<IList<InAppBilling.Android.Purchase>> GetPurchases(string itemType)
        {
            var data = new InAppBilling.Android.GetPurchases(itemType);
            var result = (InAppBilling.Android.GetPurchasesResponse)await _billingService.SendRequest(data);
            // A failed request yields an empty list, which callers cannot tell apart from owning
            // no purchases.
            if (result.Success)
            {
                return result.PurchasedItems;
            }

            return new List<InAppBilling.Android.Purchase>();
        }

        public async Task<InAppBilling.Android.Purchase> BuyProduct(InAppBilling.Android.SkuDetail product)
        {
            if (!SupportPurchase)
            {
                throw new PurchaseException();
            }

            // The developer payload is passed empty. AndroidPaymentTransaction reads its
            // TransactionId from the purchase's DeveloperPayload.
            var request = new InAppBilling.Android.GetBuyIntent(product.Sku, "inapp", "");
            var response = (InAppBilling.Android.GetBuyIntentResponse)await _billingService.SendRequest(request);
            // Code -1005 counts as a user cancel. It is checked before the general failure, so a
            // cancelled purchase raises UserCanceledException and not PurchaseException.
            if (!response.Success && response.ResponseCode == -1005)
            {
                throw new UserCanceledException(response.Message);
            }

            if (!response.Success)
            {
                throw new PurchaseException(response.Message);
            }

            return response.Purchase;
        }

        public async Task ConsumePurchase(InAppBilling.Android.Purchase purchase)
        {
            var data = new InAppBilling.Android.ConsumePurchase(purchase);
            // The response is not inspected, so a failed consume raises nothing here.
            await _billingService.SendRequest(data);
        }

        public bool CanMakePayments
        {
            // Fixed at true. Whether a purchase can actually run is decided by SupportPurchase
            // when the request is made.
            get { return true; }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AndroidBillingServiceFacade");

        private bool SupportPurchase
        {
            // False while the service is not connected, so lookups and purchases before Connect
            // fail at once with an exception.
            get { return _billingService.Connected && _billingService.PurchasesSupported; }
        }

        public void Dispose()
        {
            _billingService.Dispose();
        }
    }
}
