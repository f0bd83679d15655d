/*
 * Runs the Halloween piggy bank popup. Initialization prepares price formatting, shows the piggy's
 * collectibles, payment info and max-out state, wires five view buttons and then shows the
 * tutorial once. The buy button leads through BuyPiggy to PurchasePig, which runs the payment
 * under a spinner with a scoped analytics object. A Completed or ProbablyCompleted result shows
 * the purchased rewards, breaks the pig and sets _piggyIsBought, which unlocks breaking the pig by
 * tapping it. Every purchase that returns starts a manager refresh kept in _refreshTask, and the
 * collect button awaits it before closing the operation.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.Common.Analytics;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;
using Pulse;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    public class HalloweenPiggyController : OperationControllerBase<HalloweenPiggyOperation, HalloweenPiggyView>
    {
        private readonly IFbLogger _fbLogger;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;

        private readonly IHalloweenPiggyManager _piggyManager;
        private readonly IHalloweenClientEvents _clientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly IPriceFormatter _priceFormatter;

        /// <summary>
        /// Set only after a purchase returns Completed or ProbablyCompleted; until then pig taps
        /// are ignored.
        /// </summary>
        private bool _piggyIsBought;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<HalloweenPiggyController>();

        public bool PiggyIsBought => _piggyIsBought;
        /// <summary>
        /// Holds the refresh started after the last purchase that returned, whatever its status. It
        /// is null until then, in which case collect closes at once.
        /// </summary>
        private Task _refreshTask;

        public HalloweenPiggyController(HalloweenPiggyView view, HalloweenPiggyOperation operation,
            IFbLogger fbLogger,
            IPaymentService paymentService,
            IAnalyticsService analyticsService,
            IHalloweenPiggyManager piggyManager, IHalloweenClientEvents clientEvents,
            IClientProperties clientProperties, IPriceFormatter priceFormatter) : base(view, operation)
        {
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _piggyManager = piggyManager;
            _clientEvents = clientEvents;
            _clientProperties = clientProperties;
            _priceFormatter = priceFormatter;
            _fbLogger = fbLogger;
        }

        protected override async Task OnInitializeAsync()
        {
            // HalloweenManager may be null here; then nothing is shown, but the buttons are still
            // wired and the tutorial still runs.
            var piggyDto = _piggyManager.HalloweenManager?.HeadlinePiggyBankInfo;

            if (piggyDto != null)
            {
                // Both options are prepared before ShowPaymentInfo runs, the non-promo option only
                // when the piggy has a sale promotion.
                await _priceFormatter.Prepare(new List<PaymentOptionBase> { piggyDto.PaymentOptionWrapper.PaymentOption });
                if (piggyDto.HasSalePromotion())
                    await _priceFormatter.Prepare(new List<PaymentOptionBase> { piggyDto.PaymentOptionNoPromoWrapper.PaymentOption });
                ShowCollectableValues(piggyDto);
                View.ShowPaymentInfo(piggyDto);
                View.ShowMaxOut(piggyDto);
            }

            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                BackClicked);

            SetupEventHandler(
                act => View.infoBtnClicked += act,
                act => View.infoBtnClicked -= act,
                InfoClicked);

            SetupEventHandler(
                act => View.BuyBtnClicked += act,
                act => View.BuyBtnClicked -= act,
                BuyClicked);

            SetupEventHandler(
                act => View.collectBtnClicked += act,
                act => View.collectBtnClicked -= act,
                CollectClicked);

            SetupEventHandler(
                act => View.PigBtnClicked += act,
                act => View.PigBtnClicked -= act,
                ManualBreakPiggy);

            // Awaited last, so OnInitializeAsync finishes only once the tutorial child operation
            // and the saved flag are done, or at once when the tutorial was already shown.
            await ShowTutorial();
        }

        /// <summary>
        /// The shown flag is saved only after the child operation completes, so an interrupted
        /// tutorial appears again next time.
        /// </summary>
        private async Task ShowTutorial()
        {
            if (_piggyManager.TutorialIsShown) return;

            View.ToturialTooltip.SendEvent("tooltip_show");
            await Operation.Context.StartChildOperation<HalloweenPiggyTutorialOperation>();
            await _piggyManager.SaveTutorialShown();
        }

        private Task BackClicked()
        {
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        private Task InfoClicked()
        {
            return Operation.Context.StartChildOperation<HalloweenPiggyInfoOperation>();
        }

        /// <summary>
        /// Does nothing when the manager has no State yet; the bool returned by BuyPiggy is
        /// discarded.
        /// </summary>
        private async Task BuyClicked()
        {
            var state = _piggyManager.HalloweenManager.State;

            if (state == null)
                return;

            await BuyPiggy(false);
        }

        private Task ManualBreakPiggy()
        {
            if (!_piggyIsBought)
                return Task.CompletedTask;

            View.BreakInner(true);
            return Task.CompletedTask;
        }

        private async Task CollectClicked()
        {
            if (_refreshTask != null)
                await _refreshTask.ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        private void ShowCollectableValues(Solrivex.Network.Api.Common.Dto.HeadlinePiggyBankInfoDTO piggyDto)
        {
            var multiplier = piggyDto.GetChipsMultiplier();
            
            View.ShowCollectableValues(piggyDto.State.Collectibles.GetSorted(), multiplier, true);
        }

        /// <summary>
        /// Any exception from the purchase, the view calls or the awaited refresh is logged and
        /// turned into false.
        /// </summary>
        private async Task<bool> BuyPiggy(bool complete)
        {
            try
            {
                var res = await PurchasePig().ConfigureAwait(false);

                _refreshTask = _piggyManager.HalloweenManager.Refresh();

                // ProbablyCompleted is handled as success so the rewards are still shown.
                if (res == PaymentStatus.Completed || res == PaymentStatus.ProbablyCompleted)
                {
                    View.ShowCollectedValues(_piggyManager.PurchasedRewards, true);

                    // The client property piggyBank.manualBreak defaults to false. With false,
                    // BreakInner(false) is called and the refresh is awaited before the pig counts
                    // as bought. With true, the refresh is left running and CollectClicked awaits
                    // it later.
                    var manualBreak = _clientProperties.Get("piggyBank.manualBreak", false);
                    View.BreakInner(manualBreak);

                    if (_refreshTask != null && !manualBreak)
                        await _refreshTask.ConfigureAwait(false);

                    _piggyIsBought = true;

                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Error("purchase error: ", e);
            }

            return false;
        }

        /// <summary>
        /// Reads the payment option from the manager's current state rather than the DTO used at
        /// initialization, and logs the initiated purchase to FbLogger in USD before paying. The
        /// analytics object is disposed as soon as Purchase returns or throws, so its events cover
        /// only this transaction.
        /// </summary>
        private async Task<PaymentStatus> PurchasePig()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                SourceAwarePaymentOptionWrapperDTO payment = _piggyManager.HalloweenManager.State.HeadlinePiggyBankInfo.PaymentOptionWrapper;
                _fbLogger.LogPurchaseInitiated(payment.PaymentOption.Price, "USD", "halloween_piggy_bank_purchase", payment.PaymentOption.Id.ToString());
                using (Operation.Context.ViewContext.SpinningSection())
                using (new HalloweenPiggyBankPaymentAnalytics(_paymentService, payment.PaymentOption, _analyticsService, _fbLogger))
                {
                    return await _paymentService.Purchase(payment.PaymentOption, payment.Source, payment.PaymentOption.Id).ConfigureAwait(false);
                }
            }
        }
    }
}
