/*
 * Opens the shop as an async operation and reports whether a purchase happened. InternalExecute
 * records a start timestamp, fetches the extended payment pages and, when there is a value, runs
 * OpenShop. OpenShop updates the shop gift cache, checks that the default page and the requested
 * page exist, downloads the view, starts ShopOperation and awaits its purchase task. A missing
 * page shows a no-options toast, tracks a failed payment-page event and yields Cancelled. After a
 * purchase it stores PaymentPageResponse and FinishedPurchase and may display shop inbox
 * collectibles in the background.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.Features.Shop.Services;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Util;
using Newtonsoft.Json;
using Pulse.Scene;
using static Solrivex.Common.TrackEventUtil;

namespace Solrivex.Features.Shop.UI
{
    public class ShoppingResult
    {
        /// <summary>
        /// Cancelled whenever the shop could not open or closed without a result; Purchased
        /// otherwise.
        /// </summary>
        public PurchaseResult Res { get; set; }

        /// <summary>
        /// Set only when payment pages were returned, including when OpenShop then cancels.
        /// </summary>
        public PaymentPageResponse PaymentPage { get; set; }
    }

    public class TryShowShopOperation : AsyncOperationWithResultBase<ShoppingResult>
    {
        private readonly ShopPage _page;
        private readonly IPaymentPageService _paymentPageService;
        private readonly IToastShower _toastShower;
        private readonly IPaymentPageResourceLoader _paymentPageResourceLoader;
        private readonly IAnalyticsService _analytics;
        private readonly IShopGiftService _shopGiftService;
        private readonly IInboxCollectiblesService _inboxCollectiblesService;

        public TryShowShopOperation(ShopPage page, IOperationContext context, IPaymentPageService paymentPageService,
            IToastShower toastShower, IPaymentPageResourceLoader paymentPageResourceLoader,
            IAnalyticsService analytics, IShopGiftService shopGiftService,
            IInboxCollectiblesService inboxCollectiblesService) : base(context)
        {
            _page = page;
            _paymentPageService = paymentPageService;
            _toastShower = toastShower;
            _paymentPageResourceLoader = paymentPageResourceLoader;
            _analytics = analytics;
            _shopGiftService = shopGiftService;
            _inboxCollectiblesService = inboxCollectiblesService;
        }

        protected override async Task InternalExecute()
        {
            TrackEventUtil.StartPaymentPage = TrackEventUtil.GetTimeStamp();
            Maybe<ListPaymentPagesExtendedResponse> res;
            try
            {
                res = await _paymentPageService.ListPaymentPagesExtended().ConfigureAwait(false);
            }
            catch (PaymentPageMissingException)
            {
                // Only PaymentPageMissingException is handled here; other exceptions from the list
                // call propagate out of InternalExecute.
                _toastShower.QueryToast(new ToastNoOptions());
                _analytics.TrackEvent(new PPActionEvent(PPActionValue.Fail, PPInitiator, -1, _page.GetDescription())
                    .WithErrorMessage("PaymentPageMissing").WithInAppId(PPInitiatorId));
                Complete(new ShoppingResult {Res = PurchaseResult.Cancelled});
                return;
            }

            // mayBe holds OpenShop's task only when res has a value; without one the shop never
            // opens and the result is Cancelled.
            var mayBe = MaybeOperations.Do(res, OpenShop);

            if (mayBe.HasValue)
            {
                var result = await mayBe.Value.ConfigureAwait(false);
                Complete(new ShoppingResult {Res = result, PaymentPage = res.Value.PaymentPageResponse});
            }
            else
            {
                Complete(new ShoppingResult {Res = PurchaseResult.Cancelled});
            }
        }
        /// <summary>
        /// Set once ShopOperation has started, even if the shop then closes without a purchase.
        /// </summary>
        public PaymentPageResponse PaymentPageResponse { get; private set; }
        /// <summary>
        /// Set only after the purchase task returned by ShopOperation has finished.
        /// </summary>
        public FinishedPurchaseDTO FinishedPurchase { get; private set; }

        protected override Task FinishExecution()
        {
            // Returns an already completed task; there is nothing to finish.
            TaskCompletionSource<VoidType> tcs = new TaskCompletionSource<VoidType>();
            tcs.SetResult(VoidType.Value);
            return tcs.Task;
        }

        private async Task<PurchaseResult> OpenShop(ListPaymentPagesExtendedResponse paymentPageExtended)
        {
            // The cache is updated before any check, so it changes even when the shop then fails
            // to open.
            _shopGiftService.UpdateDailyRewardBonuses(paymentPageExtended.DailyRewardBonusesResponse);
            
            var paymentPage = paymentPageExtended.PaymentPageResponse;
            
            // Take care not to process packages if PaymentPage is empty
            if (paymentPage.GetPaymentPageByType(PpType.Default) == null)
            {
                _toastShower.QueryToast(new ToastNoOptions());
                _analytics.TrackEvent(new PPActionEvent(PPActionValue.Fail, PPInitiator, -1, _page.GetDescription())
                    .WithErrorMessage("PaymentPageMissing").WithInAppId(PPInitiatorId));
                return PurchaseResult.Cancelled;
            }

            // Only Boosters and Subscriptions need their own page; any other ShopPage relies on
            // the default-page check above.
            var pageMap = new Dictionary<ShopPage, PpType>
            {
                {ShopPage.Boosters, PpType.Boosters},
                {ShopPage.Subscriptions, PpType.Subscriptions},
            };

            // E.g. Boosters requested while the response has no Boosters page gives a toast, a
            // failed event and Cancelled.
            if (_page != ShopPage.Coins && pageMap.ContainsKey(_page) &&
                paymentPage.GetPaymentPageByType(pageMap[_page]) == null)
            {
                _toastShower.QueryToast(new ToastNoOptions());
                _analytics.TrackEvent(new PPActionEvent(PPActionValue.Fail, PPInitiator, -1, _page.GetDescription())
                    .WithErrorMessage("PaymentPageMissing").WithInAppId(PPInitiatorId));
                return PurchaseResult.Cancelled;
            }

            // The view is downloaded for this payment page and passed to ShopOperation, which uses
            // it as is.
            var view = await _paymentPageResourceLoader
                .DownloadAndCreateShopView(paymentPage.PaymentPage).ConfigureAwait(false);

            var operation = await Context.StartOperation<ShopOperation>(paymentPage, _page, view)
                .ConfigureAwait(false);
            PaymentPageResponse = paymentPage;
            // Purchased requires a completed operation with a non-null result task; the back key
            // completes ShopOperation with null, which gives Cancelled.
            if (operation.IsCompleted && operation.ResultTask.Result != null)
            {
                await operation.ResultTask.Result.ConfigureAwait(false);
                FinishedPurchase = operation.Controller.FinishedPurchase;
                
                if (operation.Controller.MegaBonusSpinsPurchased && FinishedPurchase.PurchaseTransaction.ExtraPurchaseItems != null)
                {
                    // Started without awaiting, so Purchased is returned without waiting for the
                    // inbox collectibles to be processed.
                    Task.Run(async () =>
                    {
                        await _inboxCollectiblesService.ProcessAndDisplay("shop");
                    });
                    
                }
                
                return PurchaseResult.Purchased;
            }

            return PurchaseResult.Cancelled;
        }
    }
}
