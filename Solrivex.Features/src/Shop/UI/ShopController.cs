/*
 * Runs the shop (payment page) screen. It wires view events to coin, booster and spin purchases,
 * to tab switching and to the shop gift flow, and on close it fires personal-offer and trigger
 * follow-ups. InitPaymentPage must run before the operation initializes, because
 * OnInitializeAsync, OnStart and the click handlers all read the stored payment page and tab.
 * Purchases go through the payment service inside scoped payment-situation hooks. Those hooks
 * record the finished purchase and complete the operation on success. A tri-state cancel flag
 * built up from purchase results decides which trigger runs after the view hides.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Common.View.Animations;
using Solrivex.Features.Bonus;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Features.ContinuesPurchase.UI;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Contests.UI;
using Solrivex.Features.DoubleXP.ClientEvents;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.MegaBonus;
using Solrivex.Features.MegaBonus.ClientEvents;
using Solrivex.Features.MegaBonus.Services;
using Solrivex.Features.PaymentSituations.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Shop.Services;
using Solrivex.Features.Toasts;
using Solrivex.Features.TurboWins;
using Solrivex.Features.Triggers;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.VideoAds;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    /// <summary>
    /// Controller for the payment page operation. Its mutable state (current tab, cancel flag,
    /// purchase-completed flag, no-ads flag) lives in fields at the bottom of the class and is
    /// shared by the click handlers and the hide logic.
    /// </summary>
    public class ShopController : OperationControllerBase<ShopOperation, Node>
    {
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly IAnalyticsService _analytics;
        /// <summary>
        /// Set only through InitPaymentPage. It holds the default page plus any typed sub-pages
        /// (Default, Boosters) that are looked up with GetPaymentPageByType.
        /// </summary>
        private PaymentPageResponse _paymentPage;
        private readonly Facebook.Common.IFbLogger _fbLogger;
        private readonly IPaymentService _paymentService;
        private readonly IVipManager _vipManager;
        private readonly IToastShower _toastShower;
        private readonly IContestEventsNotifier _contestEventsNotifier;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly ITreasureBox _treasureBox;
        private readonly IClientProperties _clientProperties;
        private readonly IContinuesPurchaseManager _continuesPurchaseManager;
        private readonly IShopGiftService _shopGiftService;
        private readonly IVideoAdsService _videoAdsService;
        private readonly INavigationStack _navigationStack;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly TurboWinHolder _turboWinHolder;
        private readonly UniversalTriggerCounter _triggerCounter;
        private readonly IFlowFacade _flowFacade;
        private readonly ITriggerHandler _triggerHandler;
        private readonly IAdsInAppService _adsInAppService;

        /// <summary>
        /// Set to true only by the success listener in PurchaseSpins, so callers can tell whether a
        /// spins purchase finished while the page was open.
        /// </summary>
        public bool MegaBonusSpinsPurchased { get; private set; }

        /// <summary>
        /// Only stores the injected services. No work or view access happens here, so the payment
        /// page and tab can still be supplied afterwards through InitPaymentPage.
        /// </summary>
        public ShopController(Node view, ShopOperation operation,
            IPersonalOffersManager personalOffersManager, IAnalyticsService analytics, Facebook.Common.IFbLogger fbLogger,
            IPaymentService paymentService, IVipManager vipManager, IToastShower toastShower, IContestEventsNotifier contestEventsNotifier,
            IPaymentSituationsFacade paymentSituationsFacade, ITreasureBox treasureBox, IClientProperties clientProperties,
            IContinuesPurchaseManager continuesPurchaseManager, IVideoAdsService videoAdsService,
            INavigationStack navigationStack, IUserInfoHolder userInfoHolder, IPriceFormatter priceFormatter,
            IBalanceUpdater balanceUpdater, IShopGiftService shopGiftService, TurboWinHolder turboWinHolder, UniversalTriggerCounter triggerCounter,
            IFlowFacade flowFacade, ITriggerHandler triggerHandler, IAdsInAppService adsInAppService)
            : base(view, operation)
        {
            _personalOffersManager = personalOffersManager;
            _analytics = analytics;
            _fbLogger = fbLogger;
            _paymentService = paymentService;
            _vipManager = vipManager;
            _toastShower = toastShower;
            _contestEventsNotifier = contestEventsNotifier;
            _paymentSituationsFacade = paymentSituationsFacade;
            _treasureBox = treasureBox;
            _clientProperties = clientProperties;
            _continuesPurchaseManager = continuesPurchaseManager;
            _shopGiftService = shopGiftService;
            _videoAdsService = videoAdsService;
            _navigationStack = navigationStack;
            _userInfoHolder = userInfoHolder;
            _priceFormatter = priceFormatter;
            _balanceUpdater = balanceUpdater;
            _turboWinHolder = turboWinHolder;
            _triggerCounter = triggerCounter;
            _flowFacade = flowFacade;
            _triggerHandler = triggerHandler;
            _adsInAppService = adsInAppService;
        }

        /// <summary>
        /// Must be called before initialization. Without it, _paymentPage stays null and the first
        /// dereference in OnInitializeAsync throws. The page argument picks the tab that is shown
        /// first and reported in analytics.
        /// </summary>
        public void InitPaymentPage(PaymentPageResponse paymentPage, ShopPage page)
        {
            _paymentPage = paymentPage;
            _page = page;
        }

        /// <summary>
        /// Null when the node does not implement IPaymentPageView. Every handler below dereferences
        /// it without a check.
        /// </summary>
        public IPaymentPageView View => base.View as IPaymentPageView;

        /// <summary>
        /// Order matters here. The open trigger is counted first, so TryShowGCardsTooltip in
        /// OnStart sees this open in its per-session count. The price formatter is prepared before
        /// the coins and boosters lists are rendered.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            _fbLogger.LogContent("payment_page", _paymentPage.PaymentPage.Id.ToString());

            _triggerCounter.Increment(Trigger.OpenPaymentPage);

            SetupEventHandler<int>(act => View.BuyCoinsClicked += act, act => View.BuyCoinsClicked -= act, Buy_Clicked);

            // The continues-purchase button is wired only when that feature is enabled. Otherwise
            // it is hidden, so OnLCBtnClicked can never fire while the feature is off.
            if (_continuesPurchaseManager.Enabled)
            {
                SetupEventHandler(act => View.LCBtnClicked += act, act => View.LCBtnClicked -= act, OnLCBtnClicked);
            }
            else
            {
                View.HideLCBButton();
            }

            SetupEventHandler<PaymentOptionDTO>(act => View.Helper.BuyBoosterClicked += act,
                act => View.Helper.BuyBoosterClicked -= act, OnBuyBoosterClicked);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, Close_Clicked);
            SetupActionEventHandler(act => View.CoinsBtnClicked += act, act => View.CoinsBtnClicked -= act, OnCoinsBtnClicked);
            SetupActionEventHandler(act => View.BoostersBtnClicked += act, act => View.BoostersBtnClicked -= act, OnBoostersBtnClicked);

            await PreparePriceFormatter().ConfigureAwait(false);
            SetupEventHandler(act => View.MGAPBtnClicked += act, act => View.MGAPBtnClicked -= act, MGAPBtnClicked);
            SetupEventHandler<GiftShopBtnStates>(act => View.ShopGiftBtnClicked += act, act => View.ShopGiftBtnClicked -= act, OnShopGiftBtnClicked);
            SetupEventHandler(act => View.NoBtnClicked += act, act => View.NoBtnClicked -= act, OnShopGiftNoAdsClicked);

            var benefits = await _vipManager.GetBenefits(false).ConfigureAwait(false);

            // Clears the no-ads choice from any earlier showing, so the gift button works again
            // each time the page opens.
            _ppNoAdsClicked = false;

            // The VIP purchase-bonus benefit comes from the fetched benefits, while the tier index
            // is read directly from the manager.
            View.Helper.SetupTierInfo(_vipManager.RealTierIndex, benefits.GetBenefit(VipBenefit.PurchaseBonus));
            View.DisplayCoinsPage(_paymentPage, _turboWinHolder.TurboWinInfo?.Value?.Booster);
            View.SetupShopGift(_shopGiftService.ShopGiftInfo);
            View.Helper.SetupBoosters(_paymentPage);

            // The coins page is always rendered above, whatever the tab. This switch then switches
            // to the boosters tab, or renders the coins page and gift again for the Coins tab. Any
            // other ShopPage value leaves the coins page showing.
            switch (_page)
            {
                case ShopPage.Boosters:
                    View.Helper.DisplayBoostersPage();
                    break;
                case ShopPage.Coins:
                    View.DisplayCoinsPage(_paymentPage, _turboWinHolder.TurboWinInfo?.Value?.Booster);
                    View.SetupShopGift(_shopGiftService.ShopGiftInfo);
                    break;
            }

            _analytics.TrackScreen("Payment page");
        }

        /// <summary>
        /// Prepares formatting for both the default and the boosters sub-page. Either may be null,
        /// for example when no boosters page exists; the formatter receives that value as is.
        /// </summary>
        private async Task PreparePriceFormatter()
        {
            await _priceFormatter.Prepare(_paymentPage.GetPaymentPageByType(PpType.Default)).ConfigureAwait(false);
            await _priceFormatter.Prepare(_paymentPage.GetPaymentPageByType(PpType.Boosters)).ConfigureAwait(false);
        }

        private async Task MGAPBtnClicked()
        {
            _analytics.TrackEvent(new MgapClientEvent("tooltipOnPP", ""));
        }

        /// <summary>
        /// Dispatches on the option's type string, which is compared with each PaymentOptionType's
        /// description. A type that matches none of the three leaves res at Canceled, so
        /// UpdatePurchaseCanceled treats it like a user cancel. That shows the something-wrong
        /// popup and feeds the cancel flag.
        /// </summary>
        private async Task OnBuyBoosterClicked(PaymentOptionDTO paymentOption)
        {
            // This outer spinner covers the whole dispatch. Each purchase method also opens its
            // own spinner, which is disposed through the success callback.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                _analytics.TrackEvent(new PPActionEvent(PPActionValue.StartBoosterPurchase, TrackEventUtil.PPInitiator,
                        _paymentPage.GetPaymentPageByType(PpType.Boosters).Id, paymentOption.Id.ToString())
                    .WithInAppId(TrackEventUtil.PPInitiatorId)
                    .WithPictureUrl(_paymentPage.PaymentPage));

                var res = PaymentStatus.Canceled;
                if (paymentOption.Type == PaymentOptionType.ContestBooster.GetDescription())
                {
                    res = await PurchaseContestBooster(paymentOption).ConfigureAwait(false);
                }
                else if (paymentOption.Type == PaymentOptionType.FreeSpins.GetDescription())
                {
                    res = await PurchaseSpins(paymentOption).ConfigureAwait(false);
                }
                else if (paymentOption.Type == PaymentOptionType.XpBooster.GetDescription())
                {
                    res = await PurchaseExperienceBooster(paymentOption).ConfigureAwait(false);
                }

                UpdatePurchaseCanceled(res);
            }
        }

        /// <summary>
        /// Used when a requested tab has no backing sub-page. It shows a no-options toast and logs
        /// a failure event with page id -1 and the tab's description in place of an option id.
        /// </summary>
        public void DisplayPageNotAvailable(ShopPage page)
        {
            _toastShower.QueryToast(new ToastNoOptions());
            _analytics.TrackEvent(new PPActionEvent(PPActionValue.Fail, TrackEventUtil.PPInitiator, -1, page.GetDescription())
                .WithErrorMessage("PaymentPageMissing")
                .WithInAppId(TrackEventUtil.PPInitiatorId));
        }

        /// <summary>
        /// The spinner opened here is not in a using block. It is disposed by the success callback
        /// passed to UseContextForSuccess. The using blocks hold the success context, the error
        /// override, the listener and the analytics scope only for the duration of the purchase
        /// call.
        /// </summary>
        private async Task<PaymentStatus> PurchaseSpins(PaymentOptionDTO paymentOption)
        {
            var spinningSection = Operation.Context.ViewContext.SpinningSection();
            _fbLogger.LogPurchaseInitiated(paymentOption.Price, "USD", PaymentSource.PaymentPage.GetDescription(), paymentOption.Id.ToString());

            using (_paymentSituationsFacade.UseContextForSuccess(Operation.Context, PurchaseSucceeded, () => spinningSection.Dispose()))
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            using (_paymentSituationsFacade.WithSuccessListener(finishedPurchase => { FinishedPurchase = finishedPurchase; MegaBonusSpinsPurchased = true; }))
            using (new MegaBonusFreeSpinPaymentAnalytics(_paymentService, paymentOption, _analytics, _fbLogger, ButtonType.ShopBuySpinButton))
            {
                // The mega-bonus success handler is registered only when the option carries no
                // extra purchase items. If the option has any, even an empty list, the purchase
                // runs without the handler, so the info refresh and success operation in
                // MegaBonusSuccessHandler do not run from here.
                if (paymentOption.ExtraPurchaseItems == null)
                {
                    using (_paymentSituationsFacade.WithSuccessHandler(MegaBonusSuccessHandler))
                    {
                        return await _paymentService.Purchase(paymentOption, PaymentSource.PaymentPage, paymentOption.Id).ConfigureAwait(false);
                    }
                }

                return await _paymentService.Purchase(paymentOption, PaymentSource.PaymentPage, paymentOption.Id).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same hook layout as PurchaseSpins. It always registers the XP booster success handler
        /// and reports the source as the literal paymentPage string to both the logger and the
        /// payment service.
        /// </summary>
        private async Task<PaymentStatus> PurchaseExperienceBooster(PaymentOptionDTO booster)
        {
            var spinningSection = Operation.Context.ViewContext.SpinningSection();
            var source = "paymentPage";
            _fbLogger.LogPurchaseInitiated(booster.Price, "USD", source, booster.Id.ToString());

            using (_paymentSituationsFacade.UseContextForSuccess(Operation.Context, PurchaseSucceeded, () => spinningSection.Dispose()))
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            using (_paymentSituationsFacade.WithSuccessHandler(XpBoosterSuccessHandler))
            using (_paymentSituationsFacade.WithSuccessListener(finishedPurchase => FinishedPurchase = finishedPurchase))
            using (new ExperienceBoosterPaymentAnalytics(_paymentService, booster, _analytics, _fbLogger))
            {
                return await _paymentService.Purchase(booster, source, booster.Id).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same hook layout, with the contest booster handler. The Facebook source is
        /// contest_booster, while the payment service receives PaymentSource.PaymentPage.
        /// </summary>
        private async Task<PaymentStatus> PurchaseContestBooster(PaymentOptionDTO booster)
        {
            var spinningSection = Operation.Context.ViewContext.SpinningSection();
            _fbLogger.LogPurchaseInitiated(booster.Price, "USD", "contest_booster", booster.Id.ToString());

            using (_paymentSituationsFacade.UseContextForSuccess(Operation.Context, PurchaseSucceeded, () => spinningSection.Dispose()))
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            using (_paymentSituationsFacade.WithSuccessHandler(ContestBoosterSuccessHandler))
            using (_paymentSituationsFacade.WithSuccessListener(finishedPurchase => FinishedPurchase = finishedPurchase))
            using (new ContestBoostersPaymentAnalytics(_paymentService, booster, _analytics, _fbLogger))
            {
                return await _paymentService.Purchase(booster, PaymentSource.PaymentPage, booster.Id).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Starts the success operation and the XP booster info refresh together and waits for
        /// both. The context argument is ignored in favor of this operation's context.
        /// </summary>
        private async Task XpBoosterSuccessHandler(FinishedPurchaseDTO purchase, IOperationContext context)
        {
            await Task.WhenAll(
                Operation.Context.StartChildOperation<PurchaseSuccessfulOperation>(purchase),
                Operation.Context.StartOperation<UpdateXpBoosterInfoOperation>()).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs in sequence: the mega-bonus info refresh finishes before the success operation
        /// starts, so the success flow sees updated data.
        /// </summary>
        private async Task MegaBonusSuccessHandler(FinishedPurchaseDTO purchase, IOperationContext context)
        {
            await Operation.Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
            await Operation.Context.StartChildOperation<PurchaseSuccessfulOperation>(purchase).ConfigureAwait(false);
        }

        /// <summary>
        /// The contest notifier is told about the purchase before the success operation starts.
        /// </summary>
        private async Task ContestBoosterSuccessHandler(FinishedPurchaseDTO purchase, IOperationContext context)
        {
            _contestEventsNotifier.OnContestBoosterPurchased();
            await Operation.Context.StartChildOperation<PurchaseSuccessfulOperation>(purchase).ConfigureAwait(false);
        }

        /// <summary>
        /// Shared error override for every purchase path that registers it, including coins and
        /// spins, even though it starts the contest-booster failure operation.
        /// </summary>
        private async Task DisplayPurchaseFailed()
        {
            await Operation.Context.StartChildOperation<ContestBoosterPurchaseFailedOperation>().ConfigureAwait(false);
        }

        /// <summary>
        /// The coins tab always exists, so no availability check is needed, unlike the boosters
        /// tab. _page is updated before the analytics event, so the event carries the new tab's
        /// description.
        /// </summary>
        private void OnCoinsBtnClicked()
        {
            View.DisplayCoinsPage(_paymentPage, _turboWinHolder.TurboWinInfo?.Value?.Booster);
            View.SetupShopGift(_shopGiftService.ShopGiftInfo);
            _page = ShopPage.Coins;
            _analytics.TrackEvent(new PPActionEvent(PPActionValue.OpenPage, TrackEventUtil.PPInitiator, _paymentPage.PaymentPage.Id, _page.GetDescription())
                .WithInAppId(TrackEventUtil.PPInitiatorId)
                .WithPictureUrl(_paymentPage.PaymentPage));
        }

        /// <summary>
        /// The boosters tab needs a typed sub-page. If it is missing, the tab and _page stay
        /// unchanged and only the not-available toast and failure event are produced.
        /// </summary>
        private void OnBoostersBtnClicked()
        {
            if (_paymentPage.GetPaymentPageByType(PpType.Boosters) == null)
            {
                DisplayPageNotAvailable(ShopPage.Boosters);
                return;
            }

            View.Helper.DisplayBoostersPage();
            _page = ShopPage.Boosters;
            _analytics.TrackEvent(new PPActionEvent(PPActionValue.OpenPage, TrackEventUtil.PPInitiator, _paymentPage.PaymentPage.Id, _page.GetDescription())
                .WithInAppId(TrackEventUtil.PPInitiatorId)
                .WithPictureUrl(_paymentPage.PaymentPage));
        }

        /// <summary>
        /// Publishes the page id through TrackEventUtil so analytics code can read it. It then
        /// starts the treasure tutorial and the tooltip check without awaiting either.
        /// </summary>
        protected override void OnStart()
        {
            TrackEventUtil.PaymentPageId = _paymentPage.PaymentPage.Id;
            _analytics.TrackEvent(new PPActionEvent(PPActionValue.Opened, TrackEventUtil.PPInitiator, _paymentPage.PaymentPage.Id, _page.GetDescription())
                .WithInAppId(TrackEventUtil.PPInitiatorId)
                .WithPictureUrl(_paymentPage.PaymentPage));

            _treasureBox.TryDisplayTreasureTutorial(null).ConfigureAwait(false);
            TryShowGCardsTooltip();
        }

        /// <summary>
        /// async void, so exceptions here are not observed by OnStart. Example: with
        /// gCardsTooltipEveryN = 3, the tooltip shows on the 3rd, 6th and later opens of the
        /// session (count % 3 == 0), but not on the 4th. The default of 0 disables it, since the
        /// interval must be positive. It also needs a config with a positive card reset time.
        /// </summary>
        private async void TryShowGCardsTooltip()
        {
            if (!_continuesPurchaseManager.Enabled)
            {
                return;
            }

            var triggerCount = _triggerCounter.Get(Trigger.OpenPaymentPage).PerSession;
            var openTriggerInterval = _clientProperties.Get("features.paymentPage.gCardsTooltipEveryN", 0);
            if (openTriggerInterval > 0 && triggerCount % openTriggerInterval == 0)
            {
                var cardConfig = await _continuesPurchaseManager.GetConfig().ConfigureAwait(false);
                if (cardConfig?.ConfigData.TimeToCardReset > 0)
                {
                    // Waits half a second after the checks before showing the tooltip.
                    await Task.Delay(500).ConfigureAwait(false);
                    View.lcTooltip_show();
                }
            }
        }

        /// <summary>
        /// paymentOption is an index into the default page's option list, not an option id. An
        /// index outside the list throws.
        /// </summary>
        private async Task Buy_Clicked(int paymentOption)
        {
            var option = _paymentPage.PaymentPage.PaymentOptions[paymentOption];
            await PurchaseOption(_paymentPage, option).ConfigureAwait(false);
        }

        /// <summary>
        /// Hides this page, runs the continues-purchase operation, then restores and reshows the
        /// page. If no config is available, nothing happens apart from the spinner.
        /// </summary>
        private async Task OnLCBtnClicked()
        {
            if (View.LcTooltip.StateMachine.AnyActiveState("show"))
            {
                View.lcTooltip_hide();
            }

            using (Operation.Context.ViewContext.SpinningSection())
            {
                var oldAnimationFactory = Operation.Context.ViewContext.AnimationFactory;
                // While the page is hidden and the continues-purchase flow runs, the context's
                // animation factory is swapped for a non-disposable one. The original is restored
                // before the page is shown again.
                var nonDisposableAnimationFactory = new NonDisposableAnimationFactory();

                var cpOperation = Operation.Context.InitOperation<ContinuesPurchaseOperation>();

                if (await cpOperation.TryGetConfig())
                {
                    cpOperation.SetNeedOpenPP(false);
                    cpOperation.SetCloseByButton(true);

                    Operation.Context.ViewContext.AnimationFactory = nonDisposableAnimationFactory;

                    await Operation.Context.ViewContext.Hide(Operation.View);

                    await Operation.Context.StartOperation(cpOperation).ConfigureAwait(false);

                    // After the nested flow, the view's position is reset to zero and every node
                    // is made touchable again before Show.
                    Operation.View.TransformModel.Position = Vector2D.Zero;

                    Operation.Context.ViewContext.AnimationFactory = oldAnimationFactory;

                    Operation.View.Traverse<Node>(node => node.IsTouchable = true);

                    await Operation.Context.ViewContext.Show(Operation.View);
                }
            }
        }

        /// <summary>
        /// Gift button state machine. Collect either upgrades to a doubling offer or collects
        /// straight away. DoubleWithAds plays a video and DoubleWithAdsInApp shows an in-app ad,
        /// and each then does a doubled collect. After the no-ads button is pressed, further clicks
        /// are ignored.
        /// </summary>
        private async Task OnShopGiftBtnClicked(GiftShopBtnStates state)
        {
            if(_ppNoAdsClicked)
            {
                return;
            }

            switch (state)
            {
                case GiftShopBtnStates.Collect:
                    // Rewarded video is preferred when it is enabled (default true), supported for
                    // the PP bonus trigger and a video is already prepared. An available ads
                    // in-app reward is the fallback. If neither is offered, a plain, undoubled
                    // collect happens.
                    if (_clientProperties.Get("features.ppBonus.adsEnabled", true) && _videoAdsService.IsAdsSupported(AdsTrigger.PpBonus) && _videoAdsService.HavePreparedVideo())
                    {
                        View.ShopGiftBtnStateUpdate(GiftShopBtnStates.DoubleWithAds);
                        View.SetupShopGift(_shopGiftService.ShopGiftInfo);
                    }
                    else if (_adsInAppService.HasAdsInAppReward(AdsTrigger.PpBonus) && _adsInAppService.FindAvailableAdsInApps().Count > 0)
                    {
                        View.ShopGiftBtnStateUpdate(GiftShopBtnStates.DoubleWithAdsInApp);
                        View.SetupShopGift(_shopGiftService.ShopGiftInfo);
                    }
                    else
                    {
                        await ShopGiftCollectUpdateUser(false);
                    }
                    break;
                case GiftShopBtnStates.DoubleWithAds:
                    await OnShopGiftAdsClicked();
                    break;
                case GiftShopBtnStates.DoubleWithAdsInApp:
                    await OnShopGiftAdsInAppClicked();
                    break;
            }
        }

        /// <summary>
        /// The availability is checked again at click time. If the reward or ads in-apps are gone,
        /// it returns and leaves the button in its current state.
        /// </summary>
        private async Task OnShopGiftAdsInAppClicked()
        {
            var adsInApps = _adsInAppService.FindAvailableAdsInApps();
            if (!_adsInAppService.HasAdsInAppReward(AdsTrigger.PpBonus) || adsInApps.Count == 0)
            {
                return;
            }

            await _adsInAppService.ShowFirstAvailableAdsInApp().ConfigureAwait(false);
            await ShowCollectButton(true).ConfigureAwait(false);
        }

        /// <summary>
        /// If no video is prepared at click time, it returns without collecting, and the button
        /// keeps its DoubleWithAds state.
        /// </summary>
        private async Task OnShopGiftAdsClicked()
        {
            if (!_videoAdsService.HavePreparedVideo())
            {
                return;
            }

            await _videoAdsService.ShowAdsSimple(AdsTrigger.PpBonus).ConfigureAwait(false);
            await ShowCollectButton(true).ConfigureAwait(false);
        }

        /// <summary>
        /// adsIsShown true shows the doubled state and collects with the rewarded flag set. False
        /// resets to the plain collect state and collects without it.
        /// </summary>
        private async Task ShowCollectButton(bool adsIsShown)
        {
            if (adsIsShown)
            {
                View.ShopGiftBtnStateUpdate(GiftShopBtnStates.DoubledCollect);
                await ShopGiftCollectUpdateUser(true);
            }
            else
            {
                View.ShopGiftBtnStateUpdate(GiftShopBtnStates.Collect);
                View.SetupShopGift(_shopGiftService.ShopGiftInfo);
                await ShopGiftCollectUpdateUser(false);
            }
        }

        /// <summary>
        /// The flag is set before collecting, so any later gift click is ignored by
        /// OnShopGiftBtnClicked until the page is initialized again.
        /// </summary>
        private async Task OnShopGiftNoAdsClicked()
        {
            _ppNoAdsClicked = true;
            View.ShopGiftBtnStateUpdate(GiftShopBtnStates.Collect);
            View.SetupShopGift(_shopGiftService.ShopGiftInfo);
            await ShopGiftCollectUpdateUser(false);
        }

        /// <summary>
        /// A null response skips the user update and coin animation, but the button is hidden
        /// anyway. On success, coins fly from the gift button's position, and the short delay lets
        /// that start before the button hides.
        /// </summary>
        private async Task ShopGiftCollectUpdateUser(bool useRv)
        {
            var response = await _shopGiftService.CollectShopGift(useRv).ConfigureAwait(false);
            if (response != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(response.User, null, null, null, null, null).ConfigureAwait(false);
                _balanceUpdater.ResumeUpdateWithCoin(View.PPBonusBtn.GetWorldPosition(), CoinType.Spiral);
                await Task.Delay(200);
            }

            View.ShopGiftBtnStateUpdate(GiftShopBtnStates.Hide);
        }

        /// <summary>
        /// Completes the operation with no success task, which leaves _completeBuying false.
        /// OnAfterHideAsync will therefore run the close triggers.
        /// </summary>
        private void Close_Clicked()
        {
            Operation.Complete(null);
            _flowFacade.ClosePaymentPopup();
        }

        /// <summary>
        /// Runs after the page hides. If no purchase succeeded, _purchaseCanceled picks the
        /// trigger: true gives OnCancelPurchase, while null or false gives OnClosePaymentPage. The
        /// Closed analytics event is sent in every case.
        /// </summary>
        protected override async Task OnAfterHideAsync()
        {
            await base.OnAfterHideAsync().ConfigureAwait(false);
            if (!_completeBuying)
            {
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    var poTrigger = _purchaseCanceled == true ? TriggerType.OnCancelPurchase : TriggerType.OnClosePaymentPage;
                    var res = await _personalOffersManager
                        .LogTrigger(poTrigger, Operation.Context)
                        .ConfigureAwait(false);
                    // If trigger was cancel purchase, and we didn't get any other po for it.
                    // Try to invoke last popped pp trigger.
                    if (poTrigger == TriggerType.OnCancelPurchase && !res.WasDisplayed && !res.Queued)
                    {
                        res = await _personalOffersManager
                            .LogTrigger(TriggerType.OnClosePaymentPage, Operation.Context)
                            .ConfigureAwait(false);
                    }

                    // Falls back to the generic trigger handler only when no personal offer was
                    // displayed or queued. The handler always receives OnClosePP, and the
                    // cancel-or-close distinction travels in the subTrigger parameter.
                    if (!res.WasDisplayed && !res.Queued)
                    {
                        var trigger = _purchaseCanceled == true
                            ? Trigger.OnCancelPurchase
                            : Trigger.OnClosePP;
                        var pars = new Dictionary<string, object> { { "subTrigger", trigger }, };
                        await _triggerHandler.HandleTrigger(Trigger.OnClosePP, pars,
                            Operation.Context.AttachedExecutionEnvironment).ConfigureAwait(false);
                    }
                }
            }

            _analytics.TrackEvent(new PPActionEvent(PPActionValue.Closed, TrackEventUtil.PPInitiator, _paymentPage.PaymentPage.Id, _page.GetDescription())
                .WithInAppId(TrackEventUtil.PPInitiatorId)
                .WithPictureUrl(_paymentPage.PaymentPage));
        }

        /// <summary>
        /// Coin purchase from the default page. The two branches differ only in registering
        /// DisplayPurchaseFailed as the finish-transaction error override. That happens when the
        /// option has at least one extra purchase item; a null or empty list skips it.
        /// </summary>
        private async Task PurchaseOption(PaymentPageResponse paymentPage, PaymentOptionDTO option)
        {
            Log.Info("Starting purchase for option " + option.Type);

            _analytics.TrackEvent(new PPActionEvent(PPActionValue.StartPurchase, TrackEventUtil.PPInitiator, paymentPage.PaymentPage.Id, option.Id.ToString())
                .WithInAppId(TrackEventUtil.PPInitiatorId)
                .WithPictureUrl(_paymentPage.PaymentPage));
            _fbLogger.LogPurchaseInitiated(option.Price, "USD", "payment_page", paymentPage.PaymentPage.Id.ToString());

            // Disposed only through the success callback of UseContextForSuccess, not by a using
            // block.
            var spinningSection = Operation.Context.ViewContext.SpinningSection();

            if (option.ExtraPurchaseItems != null && option.ExtraPurchaseItems.Count > 0)
            {
                using (_paymentSituationsFacade.UseContextForSuccess(Operation.Context, PurchaseSucceeded, () => spinningSection.Dispose()))
                using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
                using (_paymentSituationsFacade.WithSuccessListener(finishedPurchase => FinishedPurchase = finishedPurchase))
                using (new PPPaymentAnalytics(_paymentService, option, paymentPage, _analytics, _fbLogger))
                {
                    var paymentStatus = await _paymentService.Purchase(option, PaymentSource.PaymentPage, paymentPage.PaymentPage.Id)
                        .ConfigureAwait(false);
                    await UpdatePurchaseCanceled(paymentStatus).ConfigureAwait(false);
                    Log.Info("Purchase finished");
                }
            }
            else
            {
                using (_paymentSituationsFacade.UseContextForSuccess(Operation.Context, PurchaseSucceeded, () => spinningSection.Dispose()))
                using (_paymentSituationsFacade.WithSuccessListener(finishedPurchase => FinishedPurchase = finishedPurchase))
                using (new PPPaymentAnalytics(_paymentService, option, paymentPage, _analytics, _fbLogger))
                {
                    var paymentStatus = await _paymentService.Purchase(option, PaymentSource.PaymentPage, paymentPage.PaymentPage.Id)
                        .ConfigureAwait(false);
                    await UpdatePurchaseCanceled(paymentStatus).ConfigureAwait(false);
                    Log.Info("Purchase finished");
                }
            }
        }

        /// <summary>
        /// Written by the success listeners of every purchase path, so it holds the most recent
        /// finished purchase from this page.
        /// </summary>
        public FinishedPurchaseDTO FinishedPurchase { get; set; }

        /// <summary>
        /// Canceled and ProbablyCompleted both show the something-wrong popup. ProbablyCompleted
        /// then leaves the flag unchanged. Otherwise the flag ANDs across attempts: Canceled first
        /// gives true, and a later non-canceled status gives false. Once false, it stays false.
        /// Example: Canceled, then Canceled keeps true, so closing fires OnCancelPurchase.
        /// </summary>
        private async Task UpdatePurchaseCanceled(PaymentStatus paymentStatus)
        {
            if (paymentStatus == PaymentStatus.Canceled || paymentStatus == PaymentStatus.ProbablyCompleted)
            {
                await Operation.Context.StartChildOperation<PaymentSomethingWrongPopupOperation>().ConfigureAwait(false);
            }

            if (paymentStatus == PaymentStatus.ProbablyCompleted)
            {
                return;
            }

            if (!_purchaseCanceled.HasValue)
            {
                _purchaseCanceled = paymentStatus == PaymentStatus.Canceled;
            }
            else
            {
                _purchaseCanceled = _purchaseCanceled.Value &&
                                     paymentStatus == PaymentStatus.Canceled;
            }
        }

        /// <summary>
        /// Marks the purchase as complete, so OnAfterHideAsync skips the close triggers. It
        /// completes the operation with the success popup task so the caller can await that popup,
        /// and returns an already finished task.
        /// </summary>
        private Task PurchaseSucceeded(FinishedPurchaseDTO finishedPurchase, Task successPopupTask)
        {
            Log.Info("Purchase Successfull handler");
            _completeBuying = true;
            Operation.Complete(successPopupTask);
            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// Set only by PurchaseSucceeded and never reset, so one success suppresses the close
        /// triggers for the rest of the controller's life.
        /// </summary>
        private bool _completeBuying;
        /// <summary>
        /// Current tab. It is set by InitPaymentPage and the tab buttons, and its description is
        /// used in analytics events.
        /// </summary>
        private ShopPage _page;
        /// <summary>
        /// Null until a purchase result other than ProbablyCompleted is recorded. Null and false
        /// both lead to the close trigger, and true leads to the cancel trigger.
        /// </summary>
        private bool? _purchaseCanceled;
        /// <summary>
        /// Set by the no-ads button and cleared on each initialization. It blocks further gift
        /// button handling.
        /// </summary>
        private bool _ppNoAdsClicked;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ShopController");
    }
}
