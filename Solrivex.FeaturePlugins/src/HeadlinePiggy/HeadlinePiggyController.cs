/*
 * Drives the piggy bank screen: it fills the view from the manager's piggy info, wires the view's
 * buttons and runs the purchase when Buy is tapped. A purchase goes through the payment service
 * inside a spinner and a payment analytics context. It then starts a headline refresh and, on
 * success, shows the collected rewards and breaks the piggy, immediately or on a later tap when
 * the manual break property is set. Closing or collecting completes the operation, and collecting
 * first waits for any pending refresh.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HeadlinePiggy.ClientEvents;
using Solrivex.FeaturePlugins.HeadlinePiggy.InfoFlow;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse.Scene;
using Facebook.Common;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.HeadlinePiggy
{
    public class HeadlinePiggyController<TView, TInfoView, TManager> : OperationControllerBase<HeadlinePiggyOperation<TView, TInfoView, TManager>, TView>
        where TView : Node
        where TInfoView : Node
        where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IFbLogger _fbLogger;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IHeadlinePiggyManager<TManager> _piggyManager;
        private readonly IHeadlinePiggyClientEvents _piggyClientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IHeadlinePiggyView _piggyView;
        private readonly IHeadlinePiggyConstants<TManager> _piggyConstants;
        /// <summary>
        /// Set only after a completed purchase; ManualBreakPiggy does nothing until it is true.
        /// </summary>
        private bool _piggyIsBought;
        /// <summary>
        /// The refresh started by the last purchase attempt, kept so that Collect can wait for it
        /// before completing.
        /// </summary>
        private Task _refreshTask;

        public bool PiggyIsBought => _piggyIsBought;

        public HeadlinePiggyController(
            TView view, HeadlinePiggyOperation<TView, TInfoView, TManager> operation,
            IFbLogger fbLogger, IPaymentService paymentService, IAnalyticsService analyticsService,
            IHeadlinePiggyManager<TManager> piggyManager, IHeadlinePiggyClientEvents piggyClientEvents,
            IClientProperties clientProperties, IPriceFormatter priceFormatter, IHeadlinePiggyConstants<TManager> piggyConstants)
            : base(view, operation)
        {
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _piggyManager = piggyManager;
            _piggyClientEvents = piggyClientEvents;
            _clientProperties = clientProperties;
            _priceFormatter = priceFormatter;
            _piggyConstants = piggyConstants;

            _fbLogger = fbLogger;
            // The view must also implement IHeadlinePiggyView; every later view call goes through
            // this reference.
            _piggyView = view as IHeadlinePiggyView;
        }

        protected override async Task OnInitializeAsync()
        {
            HeadlinePiggyBankInfoDTO piggyDto = _piggyManager.HeadlinePiggyBankInfo;

            // With no piggy info nothing is shown, but the buttons are still wired and the
            // tutorial still runs.
            if (piggyDto != null)
            {
                // Prices are prepared before anything is shown; the no-promotion option is also
                // prepared, but only when a price discount promotion exists.
                await _priceFormatter.Prepare(new System.Collections.Generic.List<PaymentOptionBase> { piggyDto.PaymentOptionWrapper.PaymentOption });
                if (piggyDto.HasSalePromotion())
                    await _priceFormatter.Prepare(new System.Collections.Generic.List<PaymentOptionBase> { piggyDto.PaymentOptionNoPromoWrapper.PaymentOption });
                ShowCollectableValues(piggyDto);
                _piggyView.ShowPaymentInfo(piggyDto);
                _piggyView.ShowMaxOut(piggyDto);
            }
            // Each button event is passed as a pair of actions that add and remove the handler.
            SetupEventHandler(act => _piggyView.PiggyCloseBtnClicked += act, act => _piggyView.PiggyCloseBtnClicked -= act, BackClicked);
            SetupEventHandler(act => _piggyView.PiggyInfoBtnClicked += act, act => _piggyView.PiggyInfoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => _piggyView.PiggyBuyBtnClicked += act, act => _piggyView.PiggyBuyBtnClicked -= act, BuyClicked);
            SetupEventHandler(act => _piggyView.PiggyCollectBtnClicked += act, act => _piggyView.PiggyCollectBtnClicked -= act, CollectClicked);
            SetupEventHandler(act => _piggyView.PiggyBtnClicked += act, act => _piggyView.PiggyBtnClicked -= act, ManualBreakPiggy);

            await ShowTutorial();
        }

        private async Task ShowTutorial()
        {
            // The tooltip is shown once; the manager records that it was shown so later openings
            // skip it.
            if (_piggyManager.TutorialIsShown) return;

            _piggyView.ToturialTooltip.SendEvent("tooltip_show");
            await _piggyManager.SaveTutorialShown();
        }

        private Task BackClicked()
        {
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        private Task InfoClicked()
        {
            // Opens the info screen as a child operation of this operation's context.
            return Operation.Context.StartChildOperation<HeadlinePiggyInfoOperation<TInfoView, TManager>>();
        }

        private async Task BuyClicked()
        {
            var piggyState = _piggyManager.HeadlinePiggyBankInfo;
            // Buying is ignored when the manager holds no piggy info, because PurchasePig reads
            // its payment option.
            if (piggyState == null) return;
            
            await BuyPiggy();
        }

        private Task ManualBreakPiggy()
        {
            if (_piggyIsBought) {
                _piggyView.PiggyBreakInner(manualBreak: true);
            }
            return Task.CompletedTask;
        }

        private async Task CollectClicked()
        {
            // Waits for the refresh started by a purchase so that the headline data is updated
            // before the screen closes.
            if (_refreshTask != null) await _refreshTask.ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        private void ShowCollectableValues(HeadlinePiggyBankInfoDTO piggyDto)
        {
            // The multiplier is -1 when no collect more promotion exists.
            int multiplier = piggyDto.GetChipsMultiplier();
            _piggyView.ShowCollectableValues(piggyDto.State.Collectibles.GetSorted(), multiplier, marshal: true);
        }

        /// <summary>
        /// Returns true only for Completed or ProbablyCompleted; every other status and any exception give
        /// false, and exceptions are logged, not rethrown.
        /// </summary>
        private async Task<bool> BuyPiggy(bool complete = false)
        {
            try
            {
                var status = await PurchasePig().ConfigureAwait(false);
                // The refresh starts after every purchase attempt that returns, whatever its
                // status, but it is awaited only on the success path.
                _refreshTask = _piggyManager.RefreshHeadline();
                if (status == PaymentStatus.Completed || status == PaymentStatus.ProbablyCompleted)
                {
                    _piggyView.PiggyShowCollectedValues(_piggyManager.PurchasedRewards, marshal: true);
                    // The manualBreak client property defaults to false; when it is true the
                    // refresh is not awaited here, and a later tap on the piggy calls
                    // PiggyBreakInner with manualBreak set.
                    var manualBreak = _clientProperties.Get<bool>("piggyBank.manualBreak", false);
                    _piggyView.PiggyBreakInner(manualBreak);
                    if (_refreshTask != null && manualBreak == false)
                        await _refreshTask.ConfigureAwait(false);

                    // The flag is set only after the break and, for automatic breaks, the refresh
                    // have finished.
                    _piggyIsBought = true;
                    return true;
                }
            }
            catch (Exception e)
            {
                var message = $"purchase error: ";
                Log.Error(message, e);
            }

            return false;
        }
        
        private async Task<PaymentStatus> PurchasePig()
        {
            // Both the initiated log and the purchase run under the spinner section.
            using (Operation.Context.ViewContext.SpinningSection(0))
            {
                var payment = _piggyManager.HeadlinePiggyBankInfo.PaymentOptionWrapper;

                _fbLogger.LogPurchaseInitiated(payment.PaymentOption.Price, "USD", $"{_piggyConstants.FeatureLogPrefix}_piggy_bank_purchase", payment.PaymentOption.Id.ToString());
     
                // The analytics context lives only for this Purchase call and is disposed when the
                // call returns or throws.
                using (Operation.Context.ViewContext.SpinningSection(0))
                using (var analyticsContext = new HeadlinePiggyBankPaymentAnalytics<TManager>(_paymentService, payment.PaymentOption, 
                    _analyticsService, _fbLogger, _piggyClientEvents, _piggyConstants))
                {
                    return await _paymentService.Purchase(
                        payment.PaymentOption, 
                        payment.Source, 
                        payment.PaymentOption.Id, 
                        isSubscription: false)
                        .ConfigureAwait(false);
                }
            }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(HeadlinePiggyController<TView, TInfoView, TManager>));
    }
}
