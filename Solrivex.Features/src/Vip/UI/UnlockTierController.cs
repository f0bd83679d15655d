/*
 * Drives the VIP tier-unlock popup. Initialization wires seven close buttons and the unlock
 * button, caches the unlock product for price display, fills in the view and tracks Displayed.
 * Unlocking runs a purchase through the payment service. On a Completed or ProbablyCompleted
 * status, the tier is marked rewarded, the unlock event plays for two seconds, and the operation
 * completes Ok. Closing here, or with the operation's back key, completes Ok after a purchase and
 * Cancel otherwise, and reports cancellation at most once through TrackPopupResult.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Features.Common;
using Solrivex.Features.Vip.ClientEvents;
using Solrivex.Features.Vip.Services;
using Facebook.Common;

namespace Solrivex.Features.Vip.UI
{
    public class UnlockTierController : OperationControllerBase<UnlockTierOperation, UnlockTierView>
    {        
        private readonly IFbLogger _fbLogger;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IVipClientEvents _vipClientEvents;
        private readonly Solrivex.Common.Analytics.IAnalyticsService _analyticsService;
        private readonly IVipManager _vipManager;
        private readonly IPriceFormatter _priceFormatter;        
        
        /// <summary>
        /// Lets TrackPopupResult report only the first result, whether it comes from a close button
        /// or the back key.
        /// </summary>
        private bool _trackedResult = false;

        public UnlockTierController(UnlockTierView view, UnlockTierOperation operation, 
            IFbLogger fbLogger, IPaymentSituationsFacade paymentSituationsFacade, 
            IPaymentService paymentService, IVipClientEvents vipClientEvents, 
            Solrivex.Common.Analytics.IAnalyticsService analyticsService, IVipManager vipManager, 
            IPriceFormatter priceFormatter) : base(view, operation)
        {
            _fbLogger = fbLogger;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;

            _vipClientEvents = vipClientEvents;
            _analyticsService = analyticsService;
            _vipManager = vipManager;
            _priceFormatter = priceFormatter;
        }

        protected override async Task OnInitializeAsync()
        {
            OnInitialize();

            View.CloseBtn_1Clicked += CloseClicked;
            View.CloseBtn_2Clicked += CloseClicked;
            View.CloseBtn_3Clicked += CloseClicked;
            View.CloseBtn_4Clicked += CloseClicked;
            View.CloseBtn_5Clicked += CloseClicked;
            View.CloseBtn_6Clicked += CloseClicked;
            View.CloseBtn_7Clicked += CloseClicked;

            // The unlock handler is passed to SetupEventHandler together with its removal action;
            // OnStop detaches only the close buttons.
            SetupEventHandler(act => View.UnlockNowBtnClicked += act, act => View.UnlockNowBtnClicked -= act, UnlockClicked);
           
            // Awaited before SetupUnlockInfo, so the product is cached when the view formats the
            // local price from the same unlock info.
            await (_priceFormatter.ProductCache.CacheProduct(false, _vipManager.CurTierPoints.UnlockInfo.ProviderProductId)).ConfigureAwait(false);
            // Passes the next tier's index for display, but the current tier's unlock info.
            View.SetupUnlockInfo(_vipManager.NextTierPoints.TierIndex(), _vipManager.CurTierPoints.UnlockInfo);
            _vipClientEvents.TrackUnlockPopup(UnlockPopupEventValue.Displayed);
        }

        private async Task UnlockClicked()
        {
            _vipClientEvents.TrackUnlockPopup(UnlockPopupEventValue.Clicked);
            var status = await PurchaseTier().ConfigureAwait(false);
            
            // Any other status leaves the popup open and Purchased false, so the user can press
            // unlock again or close.
            if (status == PaymentStatus.Completed || status == PaymentStatus.ProbablyCompleted)
            {
                Purchased = true;
                // MarkTierRewarded may already have run from the success callback set up in
                // PurchaseTier.
                _vipManager.MarkTierRewarded();
                _vipManager.UpdateLastShowPoints();
                View.ShowUnlock(_vipManager.CurTierPoints.TierIndex());
                // A 2000 ms pause lets the tier animation event play before completion. Purchased
                // is already true, so a close click during the pause completes with Ok.
                await Task.Delay(2000).ConfigureAwait(false);
                Operation.Complete(OkCancelResult.Ok);
            }
        }

        public bool Purchased { get; private set; }

        public void TrackPopupResult(UnlockPopupEventValue value)
        {
            if (!_trackedResult)
            {
                _trackedResult = true;
                _vipClientEvents.TrackUnlockPopup(value);
            }
        }

        /// <summary>
        /// Logs the purchase start with currency USD. It then nests scopes: a spinner, a
        /// server-transaction-error override that starts VipPurchaseFailedOperation, a success
        /// callback that marks the tier rewarded, and purchase analytics. All of these are disposed
        /// in reverse order once Purchase returns or throws.
        /// </summary>
        private async Task<PaymentStatus> PurchaseTier()
        {
            _fbLogger.LogPurchaseInitiated(_vipManager.CurTierPoints.UnlockInfo.Price,
                "USD", "vip_unlock_tier_purchase", _vipManager.CurTierPoints.UnlockInfo.Id.ToString());

            using (Operation.Context.ViewContext.SpinningSection())
            {
                using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayVipPurchaseFailed))
                {
                    using (_paymentSituationsFacade.UseContextForSuccess(null,
                        (finishPurchase, successPopupTask) =>
                        {
                            _vipManager.MarkTierRewarded();
                            return Task.FromResult(Solrivex.Common.Util.VoidType.Value);
                        }))
                    {
                        using (new Services.VipPaymentAnalytics(_paymentService,
                            _vipManager.CurTierPoints.UnlockInfo, _analyticsService, _fbLogger))
                        {
                            // The tier reward is handled by
                            // MarkTierRewarded.
                            return await _paymentService.Purchase(_vipManager.CurTierPoints.UnlockInfo, 
                                _vipManager.CurTierPoints.UnlockInfo.Source,
                                _vipManager.CurTierPoints.UnlockInfo.Id).ConfigureAwait(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts as a child of this operation's context when the payment facade reports a
        /// finish-transaction error.
        /// </summary>
        private Task DisplayVipPurchaseFailed() => Operation.Context.StartChildOperation<VipPurchaseFailedOperation>();

        protected override void OnStop()
        {
            View.CloseBtn_1Clicked -= CloseClicked;
            View.CloseBtn_2Clicked -= CloseClicked;
            View.CloseBtn_3Clicked -= CloseClicked;
            View.CloseBtn_4Clicked -= CloseClicked;
            View.CloseBtn_5Clicked -= CloseClicked;
            View.CloseBtn_6Clicked -= CloseClicked;
            View.CloseBtn_7Clicked -= CloseClicked;
        }

        private void CloseClicked()
        {
            // Does nothing once the operation has completed, so repeated clicks cannot complete it
            // twice.
            if (!Operation.IsCompleted)
            {
                if (!Purchased)
                    TrackPopupResult(UnlockPopupEventValue.Cancelled);

                Operation.Complete(Purchased ? OkCancelResult.Ok : OkCancelResult.Cancel);
            }
        }
    }
}
