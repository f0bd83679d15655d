/*
 * Drives the event's piggy bank popup. On initialization it reads the headline piggy info from the
 * feature manager's state, prepares prices, fills the view, wires the close, buy, collect and pig
 * buttons, and then shows the one-time tutorial. Buying runs the payment through the payment
 * service with a piggy analytics object alive for its duration, starts a state refresh, and on
 * success shows the rewards and breaks the pig. The pending refresh is kept in _refreshTask so
 * collecting can wait for it before the operation completes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
    /// <summary>
    /// Controls the holiday piggy bank popup: shows contents and price, handles buy, break and
    /// collect, and shows the tutorial tooltip once.
    /// </summary>
    public class XmasMagicPiggyController : OperationControllerBase<XmasMagicPiggyOperation, XmasMagicPiggyView>
    {
        /// <summary>
        /// Shared by all instances; it logs only purchase errors.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<XmasMagicPiggyController>();

        private readonly IFbLogger _fbLogger;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IXmasMagicPiggyManager _piggyManager;
        private readonly IXmasMagicPiggyClientEvents _clientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// The refresh started by the last purchase attempt; null until a purchase has returned.
        /// Collect awaits it so the popup closes on fresh state.
        /// </summary>
        private Task _refreshTask;

        /// <summary>
        /// Set only after a successful purchase; it blocks further buys and enables breaking with
        /// the pig button.
        /// </summary>
        public bool PiggyIsBought { get; private set; }

        public XmasMagicPiggyController(XmasMagicPiggyView view, XmasMagicPiggyOperation operation,
            IFbLogger fbLogger, IPaymentService paymentService, IAnalyticsService analyticsService,
            IXmasMagicPiggyManager piggyManager, IXmasMagicPiggyClientEvents clientEvents,
            IClientProperties clientProperties, IPriceFormatter priceFormatter) : base(view, operation)
        {
            _fbLogger = fbLogger;
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _piggyManager = piggyManager;
            _clientEvents = clientEvents;
            _clientProperties = clientProperties;
            _priceFormatter = priceFormatter;
        }

        /// <summary>
        /// Read anew on each access, so it follows refreshes of the manager's state; null if the
        /// manager, its state or the info is missing.
        /// </summary>
        private HeadlinePiggyBankInfoDTO PiggyInfo => _piggyManager.XmasMagicManager?.State?.HeadlinePiggyBankInfo;

        protected override async Task OnInitializeAsync()
        {
            // Without state or piggy info the popup opens without values but still wires its
            // buttons.
            var piggyDto = PiggyInfo;
            if (piggyDto != null)
            {
                // Prices must be prepared before the payment info can be formatted.
                await _priceFormatter.Prepare(new List<PaymentOptionBase> { piggyDto.PaymentOptionWrapper.PaymentOption }).ConfigureAwait(false);
                // When a sale promotion is on, the option without the promotion is prepared as
                // well, before the view is filled.
                if (piggyDto.HasSalePromotion())
                    await _priceFormatter.Prepare(new List<PaymentOptionBase> { piggyDto.PaymentOptionNoPromoWrapper.PaymentOption }).ConfigureAwait(false);
                // The collectibles are shown sorted, together with the chips multiplier from the
                // info.
                View.ShowCollectableValues(piggyDto.State.Collectibles.GetSorted(), piggyDto.GetChipsMultiplier(), true);
                View.ShowPaymentInfo(piggyDto);
                View.ShowMaxOut(piggyDto);
            }

            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.BuyBtnClicked += act, act => View.BuyBtnClicked -= act, BuyClicked);
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, CollectClicked);
            SetupActionEventHandler(act => View.PigBtnClicked += act, act => View.PigBtnClicked -= act, ManualBreakPiggy);

            // The tutorial runs last, after the buttons are wired.
            await ShowTutorial().ConfigureAwait(false);
        }

        /// <summary>
        /// The tooltip shows until the player first opens the piggy; it is then marked as shown.
        /// </summary>
        private async Task ShowTutorial()
        {
            // Once the manager reports the tutorial shown, nothing is sent or saved again.
            if (_piggyManager.TutorialIsShown)
                return;

            View.ToturialTooltip.SendEventIfNeeded("tooltip_show");
            _clientEvents.StartPiggyTutorial();
            // The shown flag is saved only after the tooltip event and the client event were sent.
            await _piggyManager.SaveTutorialShown().ConfigureAwait(false);
        }

        private Task CloseClicked()
        {
            // Unlike collect, close completes at once without waiting for any refresh.
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        private async Task BuyClicked()
        {
            // Ignored with no piggy info or after a successful purchase, so the pig cannot be
            // bought twice in this popup.
            if (PiggyInfo == null || PiggyIsBought)
                return;

            await BuyPiggy().ConfigureAwait(false);
        }

        private void ManualBreakPiggy()
        {
            // Before a purchase the pig button does nothing.
            if (PiggyIsBought)
                View.BreakInner(true);
        }

        private async Task CollectClicked()
        {
            // Without a purchase there is no refresh to wait for and the popup completes at once.
            if (_refreshTask != null)
                await _refreshTask.ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Buys the pig and starts a state refresh whatever the result. With manual breaking on,
        /// the player breaks the pig and the refresh is awaited on collect; otherwise here.
        /// </summary>
        private async Task BuyPiggy()
        {
            try
            {
                var status = await PurchasePig().ConfigureAwait(false);
                // The refresh starts for every status the purchase returns, including failure and
                // cancellation; only an exception from PurchasePig skips it.
                _refreshTask = _piggyManager.XmasMagicManager.Refresh();

                // ProbablyCompleted counts as success so the rewards are still shown.
                if (status == PaymentStatus.Completed || status == PaymentStatus.ProbablyCompleted)
                {
                    View.ShowCollectedValues(_piggyManager.PurchasedRewards, true);
                    // Manual breaking is off when the client property is absent.
                    var manualBreak = _clientProperties.Get("piggyBank.manualBreak", false);
                    View.BreakInner(manualBreak);
                    if (!manualBreak)
                        await _refreshTask.ConfigureAwait(false);
                    // Set last, so an exception while awaiting the refresh is caught below and
                    // leaves the pig marked as not bought.
                    PiggyIsBought = true;
                }
            }
            catch (Exception e)
            {
                // Errors are only logged; the operation is not completed here.
                Log.Error("purchase error: ", e);
            }
        }

        private async Task<PaymentStatus> PurchasePig()
        {
            // The spinner covers the whole purchase and ends when the section is disposed, also
            // when the purchase throws.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                var payment = PiggyInfo.PaymentOptionWrapper;
                _fbLogger.LogPurchaseInitiated(payment.PaymentOption.Price, "USD", "xmas_magic_piggy_bank_purchase", payment.PaymentOption.Id.ToString());
                // The analytics object lives only for this purchase and is disposed once the
                // service returns.
                using (new XmasMagicPiggyBankPaymentAnalytics(_paymentService, payment.PaymentOption, _analyticsService, _fbLogger))
                {
                    return await _paymentService.Purchase(payment.PaymentOption, payment.Source, payment.PaymentOption.Id).ConfigureAwait(false);
                }
            }
        }
    }
}
