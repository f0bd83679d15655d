/*
 * Drives the daily bonus wheels screen: four wheels (free at index 0, then 1 to 3 for the bonus,
 * mega and epic views) are spun through the bonus service, and extra spins are sold through the
 * payment service. SetMegaBonusInfo supplies the wheel info and payment page, which
 * OnInitializeAsync then uses to wire view events and build the wheels. Each spin replaces
 * _dailyBonusInfo with the server result and mirrors it into the bonus holder. When a wheel runs
 * out of attempts, or after a purchase, the info is refreshed through UpdateMegaBonusInfoOperation
 * and read back from the holder. Win, jackpot, video-reward and purchase-failed popups run as
 * child operations, and closing completes the operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Common;
using Solrivex.Features.GWheels.InfoPopup;
using Solrivex.Features.GWheels.Popups.WheelWinPopups;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.MegaBonus;
using Solrivex.Features.MegaBonusV2;
using Solrivex.Features.VideoAds;
using Solrivex.Features.Vip.UI;
using Solrivex.Network;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Scene;
using static Solrivex.Common.Util.NodeExtensions;

namespace Solrivex.Features.GWheels.UI
{
    public class GWheelsController : OperationControllerBase<GWheelsOperation, GWheelsView>
    {
        /// <summary>
        /// Current wheel state, replaced after every spin, refresh or ads reward; RoundAttempts
        /// maps a wheel index to its remaining spins and drives both spin-or-buy decisions and the
        /// initial wheel choice.
        /// </summary>
        private DailyBonusWheelInfoDTO _dailyBonusInfo;

        private PaymentPageDTO _paymentPage;

        /// <summary>
        /// Result of the latest PlayMegaBonusGame call; it stays set after DoSpin returns.
        /// </summary>
        private DailyBonusWheelResultDTO _result;

        private readonly IBonusHolder _bonusHolder;
        private readonly IBonusService _bonusService;
        private readonly IPaymentService _paymentService;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IClientProperties _clientProperties;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IStoredProperties _storedProperties;
        private readonly IContextHolder _contextHolder;
        private readonly IVideoAdsService _videoAdsService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        private readonly IAdsInAppService _adsInAppService;

        /// <summary>
        /// Filled by the success listener in PurchaseSpins(PaymentOptionDTO), together with
        /// MegaBonusSpinsPurchased, so callers can read what was bought once the operation ends.
        /// </summary>
        public FinishedPurchaseDTO FinishedPurchase { get; private set; }

        public bool MegaBonusSpinsPurchased { get; private set; }

        /// <summary>
        /// Set only by ShowWinPopup when the winning sector is the mega bonus type;
        /// CelebrateWithFriendsIfNeeded checks it on the way out.
        /// </summary>
        private bool _jackpotWon;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GWheelsController");

        /// <summary>
        /// Tried in order by GetEndOfDay; the first entry is the exact format
        /// SetLastFreeSpinPopupClosedDate writes, so values saved here always parse.
        /// </summary>
        private readonly List<string> _availableDateFormats = new List<string>
        {
            // US format
            "MM/dd/yyyy",
            "MM.dd.yyyy"
        };

        /// <summary>
        /// Bundles are shown unless the client property turns them off, and paid wheels are shown
        /// unless "gWheels.hidePaidWheels" is set; NeedShowPaidWheels is simply the negation.
        /// </summary>
        public bool DisplayBundles => _clientProperties.Get("megaBonus.displayBundles", true);
        public bool NeedHidePaidWheels => _clientProperties.Get("gWheels.hidePaidWheels", false);
        public bool NeedShowPaidWheels => !NeedHidePaidWheels;

        

        public GWheelsController(
            GWheelsView view,
            GWheelsOperation operation,
            IBonusHolder bonusHolder,
            IBonusService bonusService,
            IPaymentService paymentService,
            IPaymentSituationsFacade paymentSituationsFacade,
            IClientProperties clientProperties,
            IPriceFormatter priceFormatter,
            IBalanceUpdater balanceUpdater,
            IStoredProperties storedProperties,
            IContextHolder contextHolder,
            IVideoAdsService videoAdsService,
            IAnalyticsService analyticsService, 
            IFbLogger fbLogger,
            ICelebrateWithFriendsService celebrateWithFriendsService, 
            IAdsInAppService adsInAppService)
            : base(view, operation)
        {
            _bonusHolder = bonusHolder;
            _bonusService = bonusService;
            _paymentService = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _clientProperties = clientProperties;
            _priceFormatter = priceFormatter;
            _balanceUpdater = balanceUpdater;
            _storedProperties = storedProperties;
            _contextHolder = contextHolder;
            _videoAdsService = videoAdsService;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;
            _celebrateWithFriendsService = celebrateWithFriendsService;
            _adsInAppService = adsInAppService;
        }

        /// <summary>
        /// Each Setup*EventHandler call takes a subscribe and an unsubscribe lambda, so the base
        /// class can detach the handlers later; the wheels are built only after all handlers are
        /// attached.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            OnInitialize();

            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, OnCloseBtnClicked);
            SetupEventHandler(act => View.InfoBtnClicked += act, act => View.InfoBtnClicked -= act, InfoBtnClicked);

            SetupEventHandler(act => View.FreeWheelView.spinBtnClicked += act, act => View.FreeWheelView.spinBtnClicked -= act, FreeSpinBtnClicked);
            SetupEventHandler(act => View.BonusWheelView.spinBtnClicked += act, act => View.BonusWheelView.spinBtnClicked -= act, BonusSpinBtnClicked);
            SetupEventHandler(act => View.MegaWheelView.spinBtnClicked += act, act => View.MegaWheelView.spinBtnClicked -= act, MegaSpinBtnClicked);
            SetupEventHandler(act => View.EpicWheelView.spinBtnClicked += act, act => View.EpicWheelView.spinBtnClicked -= act, EpicSpinBtnClicked);
            SetupEventHandler(act => View.BuyWheelSpinsBtn_0Clicked += act, act => View.BuyWheelSpinsBtn_0Clicked -= act, BuyWheelSpins0BtnClicked);
            SetupEventHandler(act => View.BuyWheelSpinsBtn_1Clicked += act, act => View.BuyWheelSpinsBtn_1Clicked -= act, BuyWheelSpins1BtnClicked);
            SetupEventHandler(act => View.BuyWheelSpinsBtn_2Clicked += act, act => View.BuyWheelSpinsBtn_2Clicked -= act, BuyWheelSpins2BtnClicked);
            SetupActionEventHandler(act => View.backClicked += act, act => View.backClicked -= act, ArrowBackBtnClicked);
            SetupActionEventHandler(act => View.nextClicked += act, act => View.nextClicked -= act, ArrowNextBtnClicked);

            await SetupWheels(false);
        }

        /// <summary>
        /// With isStatic true the view keeps its current wheel; with false GetInitialWheelIndex
        /// picks one. SetupWheels reads _dailyBonusInfo and _paymentPage, so SetMegaBonusInfo has
        /// to run before initialization.
        /// </summary>
        private async Task SetupWheels(bool isStatic)
        {
            View.ConfigureMultiplier(_dailyBonusInfo);

            // Prices are prepared for the payment page before any wheel or sale shows them.
            await _priceFormatter.Prepare(_paymentPage).ConfigureAwait(false);

            // If the view cannot build the wheels, or the day bonus below, the operation completes
            // at once and nothing else is set up.
            if (!View.InitMegaWheel(_dailyBonusInfo, null, _paymentPage, -1))
            {
                Operation.Complete(VoidType.Value);
                return;
            }

            if (!View.SetupDayBonus(_dailyBonusInfo))
            {
                Operation.Complete(VoidType.Value);
                return;
            }

            // Bundles stay hidden while the info carries free round attempts, even when
            // DisplayBundles is true.
            View.NeedDisplayBundles(DisplayBundles && _dailyBonusInfo.FreeRoundAttempts == null);


            await ShowInitialWheel(isStatic).ConfigureAwait(false);

            View.SetupSales(_paymentPage);
        }

        private async Task ShowInitialWheel(bool isStatic)
        {
            int wheelIndex = isStatic ? View.CurrentWheelIndex : GetInitialWheelIndex();
            await View.ShowWheelByIndex(_dailyBonusInfo, wheelIndex, isStatic).ConfigureAwait(false);
        }

        /// <summary>
        /// Precedence, lowest to highest: default 3, the client property if it lies in 1..3, then
        /// the operation's own index if it lies in 1..3; otherwise the highest RoundAttempts key
        /// wins when above 0. Example: property 2, no operation index, keys {0, 1} gives 1; keys
        /// {0} leaves 2.
        /// </summary>
        public int GetInitialWheelIndex()
        {
            int initialWheelIndex = 3;
            int initialPropertyValue = _clientProperties.Get("gWheel.initialWheelIndex", 3);
            if (initialPropertyValue > 0 && initialPropertyValue <= 3)
            {
                initialWheelIndex = initialPropertyValue;
            }

            if (Operation.InitialWheelIndex != null && (Operation.InitialWheelIndex >= 1 && Operation.InitialWheelIndex <= 3))
            {
                initialWheelIndex = Operation.InitialWheelIndex.Value;
            }
            else if (_dailyBonusInfo.RoundAttempts != null)
            {
                // Takes the largest wheel key, not the largest spin count, so a wheel listed with
                // 0 spins still counts.
                var index = _dailyBonusInfo.RoundAttempts.Max(a => a.Key);

                if (index > 0)
                {
                    initialWheelIndex = index;
                }
            }

            return initialWheelIndex;
        }

        /// <summary>
        /// Balance updates are resumed whenever the screen stops.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            _balanceUpdater.ResumeUpdate(true);
        }

        /// <summary>
        /// Only a jackpot win triggers the gift check; other wins end without it.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_jackpotWon)
            {
                await _celebrateWithFriendsService.CheckForNewReceivedGifts().ConfigureAwait(false);
            }
        }

        #region Click Handlers

        private async Task InfoBtnClicked()
        {
            await Operation.Context.StartChildOperation<GWheelsInfoPopupOperation>();
        }

        private void ArrowBackBtnClicked()
        {
            View.MoveToPreviousWheel();
        }

        private void ArrowNextBtnClicked()
        {
            View.MoveToNextWheel(false);
        }

        public void SetMegaBonusInfo(DailyBonusWheelInfoDTO dailyBonusInfo, PaymentPageDTO paymentPage)
        {
            _dailyBonusInfo = dailyBonusInfo;
            _paymentPage = paymentPage;
        }

        /// <summary>
        /// On the free wheel with paid wheels visible, close returns to the initial paid wheel and
        /// restores bundles instead of closing; anywhere else it completes the operation.
        /// </summary>
        private void OnCloseBtnClicked()
        {
            if (View.CurrentWheelIndex == 0 && NeedShowPaidWheels)
            {
                View.FromFreeToIndex(GetInitialWheelIndex());
                View.NeedDisplayRetentionBar(false);
                View.NeedDisplayBundles(DisplayBundles);
                View.UpdateBundles();
            }
            else
            {
                Operation.Complete(VoidType.Value);
                // The celebration check runs without being awaited, after the operation has
                // already completed.
                CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
        }

        #endregion

        #region Spin Buttons

        /// <summary>
        /// After the free spin, the free-spin ad popup gets a chance to run; only when it does not
        /// show does the screen move to a paid wheel or, with paid wheels hidden, close.
        /// </summary>
        private async Task FreeSpinBtnClicked()
        {
            await SpinBtnClickedInternal(0);
            var popupWasShown = await ShowFreeSpinPopup();
            if (!popupWasShown)
            {
                if (NeedShowPaidWheels)
                {
                    View.FromFreeToIndex(GetInitialWheelIndex());
                }
                else
                {
                    Operation.Complete(VoidType.Value);
                    await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
                }
            }
        }

        private Task BonusSpinBtnClicked()
        {
            return SpinBtnClickedInternal(1, View.BonusWheelView.PriceStates);
        }

        private Task MegaSpinBtnClicked()
        {
            return SpinBtnClickedInternal(2, View.MegaWheelView.PriceStates);
        }

        private Task EpicSpinBtnClicked()
        {
            return SpinBtnClickedInternal(3, View.EpicWheelView.PriceStates);
        }

        /// <summary>
        /// Spins when the wheel has attempts left, otherwise buys the wheel's first daily-bonus
        /// payment option. Before spinning, the price label gets "Spins" if more than one attempt
        /// remains and "Spin" for the last one, e.g. 2 left sends Spins.
        /// </summary>
        private async Task SpinBtnClickedInternal(int wheelIndex, Node priceStatesNode = null)
        {
            if (_dailyBonusInfo.RoundAttempts != null
                && _dailyBonusInfo.RoundAttempts.ContainsKey(wheelIndex)
                && _dailyBonusInfo.RoundAttempts[wheelIndex] > 0)
            {
                //decrease "spin(s)" counter when pressing spin btn 
                priceStatesNode?.SendEventIfNeeded(_dailyBonusInfo.RoundAttempts[wheelIndex] > 1 ? GWheelsConstants.Events.Spins : GWheelsConstants.Events.Spin);
                await DoSpin(wheelIndex).ConfigureAwait(false);
            }
            else
            {
                var wheelOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(wheelIndex)
                    .GetPaymentOptionsByType(PaymentOptionType.DailyBonusWheel);
                // Option index 0 is the spin button's purchase; the three buy buttons use options
                // 1 to 3 of the current wheel.
                await PurchaseSpins(0, wheelOptions[0], View.InitMegaWheel).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Plays one spin on the server and animates its outcome, which can chain across several
        /// wheels when WinInfoMap has more than one entry. The close and navigation buttons stay
        /// locked until the finally block.
        /// </summary>
        private async Task DoSpin(int wheelIndex)
        {
            View.StartSpinning(wheelIndex);

            // The rest of the spin continues on a context built from a new TaskFactory rather than
            // the one that started it.
            await Pulse.SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);
            bool alreadyPlayed = false;
            bool isFreeSpin = wheelIndex == 0;
            try
            {
                View.EnableCloseButton(false);
                View.ShowNavigateWheelsButtons(false);
                _result = await _bonusService.PlayMegaBonusGame(wheelIndex).ConfigureAwait(false);
                
                if (_result != null)
                {
                    // The pre-spin info is kept because ShowWin compares the old info with the new
                    // one.
                    var oldInfo = _dailyBonusInfo;
                    var winInfo = _result.WinInfoMap;
                    _bonusHolder.SetMegaBonusInfo(_result.Info);
                    _dailyBonusInfo = _result.Info;
                    await View.SetPlayResult(_result, wheelIndex).ConfigureAwait(false);

                    // A single entry means the win stays on the wheel that was spun; the free
                    // wheel keeps the bottom panel hidden.
                    if (winInfo.Count == 1)
                    {
                        View.ShowRetentionBarIfNeeded();
                        View.ShowWin(_result, oldInfo, _paymentPage, wheelIndex, DisplayBundles);
                        await Task.Delay(3000);
                        await ShowWinPopup(_result).ConfigureAwait(false);
                        View.PlayBgSound();
                        if(!isFreeSpin)
                            View.ShowBottomPanel();
                    }
                    
                    // Each further entry advances the chain. Example: keys [1, 2, 3] give two
                    // iterations that move to wheel 2 and then wheel 3, each spun and shown after
                    // the advance popup. The wait is longer when the next wheel is 1.
                    for (int index = 1; index < winInfo.Count; index++)
                    {
                        View.ShowWin(_result, oldInfo, _paymentPage, wheelIndex, DisplayBundles);
                        await Task.Delay(3000);
                        await Operation.Context.StartChildOperation<GWheelsShowAdvanceWinPopupOperation>(wheelIndex);
                        await Task.Delay(200);
                        // wheelIndex is reassigned here, so the final win display and
                        // TryToUpdateGWheels both use the last wheel of the chain.
                        wheelIndex = winInfo.Keys.ToList()[index];
                        View.MoveToNextWheel(true);
                        await Task.Delay(wheelIndex == 1 ? 2200 : 500);
                        await View.ShowMultiplierAnimation(true);
                        View.NeedShowMultiplierAnimation(false);
                        View.StartSpinning(wheelIndex);
                        await View.SetPlayResult(_result, wheelIndex).ConfigureAwait(false);
                    }

                    // The closing win of a chain; for a free spin it jumps back to the initial
                    // paid wheel instead of showing the bottom panel.
                    if (winInfo.Count > 1)
                    {
                        View.ShowRetentionBarIfNeeded();
                        View.ShowWin(_result, oldInfo, _paymentPage, wheelIndex, DisplayBundles);
                        await Task.Delay(3000);
                        await ShowWinPopup(_result).ConfigureAwait(false);
                        View.PlayBgSound();
                        if (isFreeSpin)
                        {
                            var initialWheelIndex = GetInitialWheelIndex();
                            View.FromAnyToIndex(initialWheelIndex);
                        }
                        else
                        {
                            View.ShowBottomPanel();
                        }
                    }

                    // Reached for any non-null result, including an empty WinInfoMap where no win
                    // is shown.
                    View.NeedDisplayBundles(DisplayBundles);
                    View.NeedDisplayRetentionBar(false);
                }
                else
                {
                    // A null result ends the operation, but control still continues to
                    // TryToUpdateGWheels.
                    Log.Error($"PlayDailyBonusGame returned null");
                    Operation.Complete(VoidType.Value);
                }
            }
            catch (AlreadyPlayedDailyBonusException)
            {
                alreadyPlayed = true;
            }
            finally
            {
                // Runs after success, a null result, the already-played case and any other
                // exception alike, so the buttons locked at the start are always unlocked.
                View.EnableSpinButtons();
                View.EnableCloseButton(true);
                if(!isFreeSpin)
                    View.ShowNavigateWheelsButtons(true);
            }

            // When the server reports the bonus as already played, the local bonus is reset, fresh
            // info is fetched and the operation completes; execution then still falls through to
            // TryToUpdateGWheels.
            if (alreadyPlayed)
            {
                _bonusHolder.ResetDailyBonus();
                await Operation.Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
                Operation.Complete(VoidType.Value);
            }

            await TryToUpdateGWheels(wheelIndex, isFreeSpin).ConfigureAwait(false);
        }

        /// <summary>
        /// Nothing is refreshed after a free spin or while the spun wheel has a nonzero count left.
        /// A count of 0, a missing key or missing RoundAttempts triggers a server refresh and a
        /// static rebuild that keeps the current wheel.
        /// </summary>
        private async Task TryToUpdateGWheels(int wheelIndex, bool isFreeSpin)
        {
            if (isFreeSpin || ((_dailyBonusInfo.RoundAttempts != null) && _dailyBonusInfo.RoundAttempts.ContainsKey(wheelIndex) && _dailyBonusInfo.RoundAttempts[wheelIndex] != 0))
            {
                return;
            }
            await Operation.Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
            _dailyBonusInfo = _bonusHolder.MegaBonusInfo;
            await SetupWheels(true);
        }

        /// <summary>
        /// Wraps the purchase in a spinning section. Unless it was canceled, wheel info is
        /// refreshed from the holder, and on a completed or probably completed payment
        /// successAnimation receives the new info, the old info, the page and optionIndex.
        /// Exceptions from the purchase or refresh are caught here and not rethrown.
        /// </summary>
        private async Task PurchaseSpins(int optionIndex, PaymentOptionDTO paymentOption, Func<DailyBonusWheelInfoDTO, DailyBonusWheelInfoDTO, PaymentPageDTO, int, bool> successAnimation)
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                try
                {
                    var res = await PurchaseSpins(paymentOption).ConfigureAwait(false);
                    // Any non-canceled status, including failures, still refreshes the info,
                    // because the server state may have changed.
                    if (res != PaymentStatus.Canceled)
                    {
                        var oldBonusInfo = _dailyBonusInfo;
                        await Operation.Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
                        _dailyBonusInfo = _bonusHolder.MegaBonusInfo;
                        if (res == PaymentStatus.Completed || res == PaymentStatus.ProbablyCompleted)
                        {
                            if (_dailyBonusInfo != null)
                            {
                                successAnimation(_dailyBonusInfo, oldBonusInfo, _paymentPage, optionIndex);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Uses the last key of WinInfoMap as the wheel that decides the popup and its first entry
        /// with a WinType. A mega bonus type opens the jackpot popup, an XP booster type also
        /// starts a booster info update, and any other typed win opens the normal popup.
        /// </summary>
        protected Task ShowWinPopup(DailyBonusWheelResultDTO result)
        {
            var lastWheelIndex = result.WinInfoMap.Keys.Last();
            var baseWinInfo = result.WinInfoMap[lastWheelIndex].FirstOrDefault(m => m.WinType != null);
            if (baseWinInfo != null)
            {
                if (baseWinInfo.WinType == MegaBonusConstants.SectorTypes.MegaBonus.GetDescription())
                {
                    _jackpotWon = true;
                    return Operation.Context.StartChildOperation<GWheelsShowJackpotWinPopupOperation>(result);
                }
                if (baseWinInfo.WinType == MegaBonusConstants.SectorTypes.XpBooster.GetDescription())
                {
                    // The booster update is started without awaiting, so the normal win popup
                    // opens alongside it.
                    Operation.Context.StartChildOperation<UpdateXpBoosterInfoOperation>();
                }
                return Operation.Context.StartChildOperation<GWheelsShowWinPopupOperation>(result);
            }

            // Without any typed entry, the normal popup still opens for wheels 0 to 3; other
            // indices return a completed task and show nothing.
            if (lastWheelIndex >= 0 &&
                lastWheelIndex <= 3)
            {
                return Operation.Context.StartChildOperation<GWheelsShowWinPopupOperation>(result);
            }
            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// Three scopes cover the purchase: server-transaction errors show the purchase-failed
        /// popup, a success records the finished purchase, and analytics are tagged for this
        /// screen. All three are disposed once the payment service returns its status.
        /// </summary>
        private async Task<PaymentStatus> PurchaseSpins(PaymentOptionDTO paymentOption)
        {
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            using (_paymentSituationsFacade.WithSuccessListener(finishedPurchase =>
            {
                FinishedPurchase = finishedPurchase;
                MegaBonusSpinsPurchased = true;
            }))
            using (new SimplePaymentOptionPaymentAnalytics("g_wheels", "g_wheels_purchase", "GWHEELS_", paymentOption, _paymentService, _analyticsService, _fbLogger))
            {
                return await _paymentService.Purchase(paymentOption, PaymentSource.DailyWheels, paymentOption.Id).ConfigureAwait(false);
            }
        }

        private Task DisplayPurchaseFailed()
        {
            return Operation.Context.StartChildOperation<VipPurchaseFailedOperation>();
        }

        /// <summary>
        /// Buy buttons 0, 1 and 2 map to options 1, 2 and 3 of the current wheel's daily-bonus
        /// options; the same number is passed on as the animation's option index.
        /// </summary>
        private async Task BuyWheelSpins2BtnClicked()
        {
            var wheelOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(View.CurrentWheelIndex)
                .GetPaymentOptionsByType(PaymentOptionType.DailyBonusWheel);
            await PurchaseSpins(3, wheelOptions[3], View.InitMegaWheel).ConfigureAwait(false);
        }

        private async Task BuyWheelSpins1BtnClicked()
        {
            var wheelOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(View.CurrentWheelIndex)
                .GetPaymentOptionsByType(PaymentOptionType.DailyBonusWheel);
            await PurchaseSpins(2, wheelOptions[2], View.InitMegaWheel).ConfigureAwait(false);
        }

        private async Task BuyWheelSpins0BtnClicked()
        {
            var wheelOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(View.CurrentWheelIndex)
                .GetPaymentOptionsByType(PaymentOptionType.DailyBonusWheel);
            await PurchaseSpins(1, wheelOptions[1], View.InitMegaWheel).ConfigureAwait(false);
        }

        #region Free Spin Popup

        /// <summary>
        /// Returns true when the reward popup ran, whether or not an ad was watched, and false when
        /// a precondition fails or anything throws. The checks run cheapest-path first: ad
        /// availability, the feature flag, remaining ad spins, then the once-per-day limit.
        /// </summary>
        private async Task<bool> ShowFreeSpinPopup()
        {
            // Either in-app ad rewards with at least one available offer or a supported, already
            // prepared video is enough.
            var supportedAdsInApp = _adsInAppService.HasAdsInAppReward(AdsTrigger.GWheel) && _adsInAppService.FindAvailableAdsInApps().Count > 0;
            var supportedAds = _videoAdsService.IsAdsSupported(AdsTrigger.GWheel) && _videoAdsService.HavePreparedVideo();
            if (!supportedAds && !supportedAdsInApp) return false;

            var freeSpinAdsEnabled = _clientProperties.Get("gWheel.freeSpinAdsEnabled", false);
            if (!freeSpinAdsEnabled) return false;

            var hasFreespinsAds = _bonusHolder.MegaBonusInfo.PossibleFreeSpinOnAdsCount > 0;
            if (!hasFreespinsAds) return false;

            var lastDateClosed = GetLastFreeSpinPopupClosedDate();
            // The stored date is stretched to its last millisecond, so after a dismissal the popup
            // stays hidden for the rest of that local day.
            if (lastDateClosed != null && lastDateClosed > DateTime.Now) return false;

            try
            {
                var operation = await Operation.Context.StartChildOperation<GWheels.VideoRewardPopup.GWheelsVideoRewardPopupOperation>().ConfigureAwait(false);
                // Result is read only when the child operation has completed, so this never blocks
                // on an unfinished task.
                if (operation.IsCompleted && operation.ResultTask.Result == GWheels.VideoRewardPopup.GWheelsVideoRewardPopupResult.AdsWatched)
                {
                    using (Operation.Context.ViewContext.SpinningSection())
                    {
                        var wheelInfo = await _bonusService.AdsWatchedBonusWheel();
                        _bonusHolder.SetMegaBonusInfo(wheelInfo);
                        _dailyBonusInfo = _bonusHolder.MegaBonusInfo;
                        await View.ShowFreeWheel();
                    }
                }
                else
                {
                    if (NeedShowPaidWheels)
                    {
                        View.FromFreeToIndex(GetInitialWheelIndex());
                    }
                    await SetLastFreeSpinPopupClosedDate();
                }
                // A dismissed popup also counts as shown, so FreeSpinBtnClicked does not move
                // wheels or close a second time.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when nothing is stored, or when the stored text fits none of the formats.
        /// </summary>
        private DateTime? GetLastFreeSpinPopupClosedDate()
        {
            DateTime? dateTime = null;
            var propValue = _storedProperties.GetClientProperty("gWheel.lastFreeSpinPopupClosed", string.Empty);
            if (!string.IsNullOrEmpty(propValue))
            {
                dateTime = GetEndOfDay(propValue);

            }
            return dateTime;
        }

        /// <summary>
        /// A failed TryParseExact leaves dt at DateTime.MinValue, which is how a failure is
        /// detected after the loop; a successful parse stops at the first matching format.
        /// </summary>
        private DateTime? GetEndOfDay(string dateTimeStr)
        {
            var dt = DateTime.MinValue;

            foreach (var dateFormat in _availableDateFormats)
            {
                if (DateTime.TryParseExact(dateTimeStr, dateFormat, System.Globalization.DateTimeFormatInfo.InvariantInfo,
                    System.Globalization.DateTimeStyles.None,
                    out dt))
                {
                    break;
                }
            }
            
            if (dt == DateTime.MinValue)
            {
                Log.Error($"GetEndOfDay: '{dateTimeStr}' cannot be parsed to DateTime");
                return null;
            }

            // Example: a value parsed as midnight of day D becomes D plus one day minus 1 ms, i.e.
            // 23:59:59.999 on D.
            var endOfDay = dt.AddDays(1).AddMilliseconds(-1);
            return endOfDay;
        }

        /// <summary>
        /// Saves today's local date in the month-first format with invariant culture, matching the
        /// first format GetEndOfDay tries.
        /// </summary>
        private async Task SetLastFreeSpinPopupClosedDate()
        {
            await _storedProperties.SaveProperty("gWheel.lastFreeSpinPopupClosed", DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo));
        }

        #endregion
    }
}
