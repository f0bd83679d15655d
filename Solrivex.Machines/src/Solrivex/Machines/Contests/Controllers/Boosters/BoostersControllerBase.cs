/*
 * Drives the contest booster feature: it reads feature flags, restores the per-user tutorial
 * stage, and reacts to booster-button clicks and booster-purchase events. UpdateContestView is the
 * per-refresh entry point; it switches the booster UI on or off, refreshes the view, advances the
 * tutorial, and decides which toast to show. A click either opens the buy popup or offers to use a
 * held booster. Each popup is awaited through a PopupClosedAwaiter subclass, whose Task completes
 * when the popup closes. Subclasses supply the current user, the toast target and any contest-type
 * toasts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Features.Contests;
using Solrivex.Features.Contests.ClientEvents;
using Solrivex.Features.Contests.Network;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Contests.UI;
using Solrivex.Features.Tutorial;
using Solrivex.Features.Vip.Services;
using Solrivex.Machines.Contests.Toasts;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Machines.Contests.Views;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contests.Dto;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Contests.Controllers.Boosters
{
    /// <summary>
    /// Implements common booster functionality for Arenas, Groups etc
    /// </summary>
    public abstract class BoostersControllerBase : OperationControllerBase<GameOperation, BoostersView>
    {
        /// <param name="operation">The operation which owns this controller.</param>
        /// <param name="trackerHolder">The holder which stores current tracker.</param>
        /// <param name="view">The view which shows booster.</param>
        /// <param name="priceFormatter">Provides formatting for prices.</param>
        /// <param name="contestClientEvents">Contest client events</param>
        /// <param name="navigationStack">The navigation stack for android back navigation</param>
        public BoostersControllerBase(
            GameOperation operation,
            ContestStateTrackingControllerHolder trackerHolder,
            BoostersView view,
            IPriceFormatter priceFormatter,
            IContestClientEvents contestClientEvents,
            INavigationStack navigationStack,
            IContestService contestService,
            IContestManager contestManager,
            IFbLogger fbLogger,
            IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService,
            IAnalyticsService analyticsService,
            IClientProperties clientProperties,
            ISettingsManager settingsManager,
            IUserInfoHolder userInfoHolder,
            IContestToasts contestToasts,
            IVipManager vipManager,
            IContestSettings contestSettings,
            ITutorialManager tutorialManager) : base(view, operation)
        {
            _contestSettings = contestSettings;
            UserInfoHolder = userInfoHolder;
            ContestToasts = contestToasts;
            _vipManager = vipManager;
            _settingsManager = settingsManager;
            _clientProperties = clientProperties;
            _analyticsService = analyticsService;
            _paymentService = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _fbLogger = fbLogger;
            _contestManager = contestManager;
            _contestService = contestService;
            _navigationStack = navigationStack;
            _contestClientEvents = contestClientEvents;
            _trackerHolder = trackerHolder;
            _priceFormatter = priceFormatter;
            _tutorialManager = tutorialManager;
        }

        /// <summary>
        /// Asks the VIP manager for its benefits once and keeps only the tier count.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            var vipBenefits = await _vipManager.GetBenefits().ConfigureAwait(false);
            _tierCount = vipBenefits.TierCount;
        }

        /// <summary>
        /// Each flag defaults to true when the property is missing. The flags are read before
        /// Reload because Reload checks _boostersEnabled.
        /// </summary>
        protected override void OnInitialize()
        {
            _boostersEnabled = _clientProperties.Get<bool>("features.contests.boosters.enabled", true);
            _boostersToastsEnabled = _clientProperties.Get<bool>("features.contests.boosters.toasts.enabled", true);            
            _specificToastsEnabled = _clientProperties.Get<bool>("features.contests.boosters.toasts.specific.enabled", true);

            Reload();
            // Clicks on the contest view's booster button go to BoosterClicked, and purchases
            // reported by the contest manager go to OnBoosterPurchased.
            SetupEventHandler(act => View.ContestView.BoosterBtnClicked += act,
                act => View.ContestView.BoosterBtnClicked -= act, BoosterClicked);
            SetupActionEventHandler(act => _contestManager.ContestBoosterPurchased += act,
                act => _contestManager.ContestBoosterPurchased -= act, OnBoosterPurchased);
        }

        /// <summary>
        /// After a purchase, booster info for the tracked contest is requested again. With no
        /// tracker there is nothing to refresh. The request is not awaited, so the handler returns
        /// at once.
        /// </summary>
        private void OnBoosterPurchased()
        {
            IContestStateTrackingController tracker = _trackerHolder.GetTracker();
            if (tracker == null)
            {
                return;
            }
            _contestManager.DoRequest(new GetBoosterInfoRequest(tracker.ContestId)).ConfigureAwait(false);
        }


        /// <summary>
        /// Chooses the tutorial stage. If boosters, the booster tutorial flag, and a finished
        /// general tutorial all allow it, the stage is read from a settings section named per user
        /// id, and a new user gets ShowButton. Otherwise the stage is Completed, which makes
        /// TryDisplayTutorial do nothing. With no client properties the stage is left as it is.
        /// </summary>
        public void Reload()
        {
            if (_clientProperties == null) return;

            if (_boostersEnabled && _clientProperties.Get<bool>("features.contests.boosters.tutorial.enabled", true)
                && !_tutorialManager.IsTutorialShouldBeShown)
            {
                _tutorialStage = _settingsManager
                    .GetMainSection("ContestBoosters" + UserInfoHolder.User.UserId)
                    .GetSafe(TutorialKey, TutorialStage.ShowButton);
            }
            else
            {
                _tutorialStage = TutorialStage.Completed;
            }
        }

        #region Click handlers

        /// <summary>
        /// Returns without action when there is no tracker, no booster info, or a booster already
        /// running. A null count is treated as 0, so a user with no boosters is sent to the buy
        /// popup and anyone else to the use popup.
        /// </summary>
        private async Task BoosterClicked()
        {
            IContestStateTrackingController tracker = _trackerHolder.GetTracker();
            if (tracker == null)
            {
                return;
            }

            TimedValue<ContestBoosterDTO> boosterInfo = tracker.GetBoosterInfo();
            if (boosterInfo == null)
            {
                return;
            }

            if (!boosterInfo.IsBoosterActive())
            {
                if (boosterInfo.Value.BoostersCount.GetValueOrDefault() == 0)
                {
                    await BuyBooster(tracker, boosterInfo,
                        new BuyPopupAwaiter(View, _navigationStack, handleTouches: true)).ConfigureAwait(false);
                }
                else
                {
                    await UseBooster(tracker).ConfigureAwait(false);
                }
            }
        }

        #endregion

        #region Logic

        protected abstract ContestUserDTO GetMyUser(IContestStateTrackingController tracker);

        /// <summary>
        /// Returns early when there is no contest or booster info. When boosters are off, the user
        /// has not joined, or too little time has passed since the first contest start, only the
        /// booster UI is turned off. In that case _boosterIsActive and _lastContest keep their
        /// earlier values.
        /// </summary>
        public async Task UpdateContestView(IContestStateTrackingController tracker, UserPlaceModel player, bool joined)
        {
            RunningContestInfo currentContest = tracker.GetContestInfo();
            if (currentContest == null)
            {
                return;
            }

            TimedValue<ContestBoosterDTO> boosterInfo = tracker.GetBoosterInfo();
            if (boosterInfo == null)
            {
                return;
            }

            if (!_boostersEnabled || joined == false || _contestSettings.IsEnoughTimePassedFromFirstContestStartForBoosterToasts() == false)
            {
                TurnOffBoosters();
                return;
            }
            TurnOnBoosters();
            View.UpdateBoosterInfo(boosterInfo);
            TryDisplayTutorial(player);
            // The flag blocks overlapping toast runs while ShowBoosterToasts is awaited.
            // _lastToastTime advances only when a toast path returned true, and that starts the
            // one-minute gap checked in ShouldDisplayBoosterToasts.
            if (ShouldDisplayBoosterToasts(boosterInfo))
            {
                _boostersToastProcessing = true;
                var isBoostersShown = await ShowBoosterToasts(tracker, boosterInfo, currentContest);
                if (isBoostersShown)
                {
                    _lastToastTime = DateTime.Now;
                }
                _boostersToastProcessing = false;
            }
            else if (View.IsButtonTutorialShown || View.IsBadgeTutorialShown)
            {
                _activateBoosterToastContests.Add(currentContest.Id);
            }
            
            // These are stored after the toast logic so the next update can compare old and new
            // values and detect a booster that has just ended.
            _boosterIsActive = boosterInfo.IsBoosterActive();
            _lastContest = currentContest.Info.Id;
        }

        private void TurnOnBoosters()
        {
            View.ContestView.BoosterFeatureStates.SendEventIfNeeded("boosterOn");
        }

        private void TurnOffBoosters()
        {
            View.ContestView.BoosterFeatureStates.SendEventIfNeeded("boosterOff");
        }

        /// <summary>
        /// Ids of contests whose activate-booster toast is already handled. Ids are only ever
        /// added, so each contest gets that branch at most once per controller instance.
        /// </summary>
        private readonly HashSet<long> _activateBoosterToastContests = new HashSet<long>();

        /// <summary>
        /// Every condition must hold: no toast run in progress, no general tutorial pending, at
        /// least MinBoosterInterval since the last toast, toasts enabled, no booster tutorial
        /// visible, and no active booster. _lastToastTime starts at MinValue, so the interval check
        /// passes on the first call.
        /// </summary>
        private bool ShouldDisplayBoosterToasts(TimedValue<ContestBoosterDTO> boosterInfo)
        {
            return
                !_boostersToastProcessing &&
                !_tutorialManager.IsTutorialShouldBeShown &&
                DateTime.Now - _lastToastTime >= MinBoosterInterval &&
                _boostersToastsEnabled && !View.IsButtonTutorialShown && !View.IsBadgeTutorialShown &&
                !boosterInfo.IsBoosterActive();
        }

        private DateTime _lastToastTime = DateTime.MinValue;
        private readonly TimeSpan MinBoosterInterval = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Tries three cases in order and returns true as soon as one applies, even when the toast
        /// itself is suppressed because shouldDisplayToasts is false and the game is not in bonus
        /// recovery. Specific toasts or held boosters allow display, and the bonusRecovery state
        /// forces it.
        /// </summary>
        private async Task<bool> ShowBoosterToasts(IContestStateTrackingController tracker, TimedValue<ContestBoosterDTO> boosterInfo, RunningContestInfo currentContest)
        {
            ContestUserDTO myUser = GetMyUser(tracker);
            var boosterCount = boosterInfo.Value.BoostersCount ?? 0;
            var shouldDisplayToasts = _specificToastsEnabled || boosterCount > 0;

            var isBonusRecovery = Operation.GameInState("bonusRecovery");

            // A booster ended. It was active on the previous update of this same contest and is
            // inactive now, so BoosterEnded is shown.
            if (_boosterIsActive
                && _lastContest == currentContest.Info.Id
                && !boosterInfo.IsBoosterActive())
            {
                if (shouldDisplayToasts | isBonusRecovery)
                {
                    ContestToasts.BoosterEnded(BoosterToasts);
                }
                return true;
            }

            // Example: a user with 0 boosters and 5 minutes left skips this branch, and the
            // contest is not recorded. It can still qualify on a later update once the user holds
            // a booster.
            if (!_activateBoosterToastContests.Contains(currentContest.Info.Id) &&
                ((boosterInfo.Value.BoostersCount ?? 0) > 0 || currentContest.LeftTime.TotalMinutes > 7))
            {
                _activateBoosterToastContests.Add(currentContest.Info.Id);

                if (shouldDisplayToasts | isBonusRecovery)
                {
                    ContestToasts.ActivateBooster(BoosterToasts);
                }

                return true;
            }

            // If neither case applies, the subclass hooks decide. The base hooks return false and
            // do nothing.
            bool shouldContestTypeSpecificToasts = ShouldContestTypeSpecificToasts(currentContest, myUser);
            if (shouldContestTypeSpecificToasts)
            {
                DisplayContestTypeSpecificToasts(currentContest, myUser);
            }

            return shouldContestTypeSpecificToasts;
        }

        /// <summary>
        /// Hook for contest-type toasts, called only after ShouldContestTypeSpecificToasts returned
        /// true.
        /// </summary>
        protected virtual void DisplayContestTypeSpecificToasts(RunningContestInfo currentContest, ContestUserDTO myUser)
        {
        }

        /// <summary>
        /// Hook that decides whether a contest-type toast applies. It runs only when neither the
        /// booster-ended nor the activate case matched.
        /// </summary>
        protected virtual bool ShouldContestTypeSpecificToasts(RunningContestInfo currentContest, ContestUserDTO myUser)
        {
            return false;
        }

        #endregion

        #region Tutorial

        /// <summary>
        /// Once the user's level reaches the contest MinLevel, ShowButton moves straight to
        /// ShowBadge, and the second check can follow in the same call. The badge stage completes
        /// only when the player's booster is active and no button tutorial is showing. The stage is
        /// saved as Completed even when the scene is not maximized and the badge is not drawn.
        /// </summary>
        void TryDisplayTutorial(UserPlaceModel player)
        {
            if (_tutorialStage == TutorialStage.ShowButton && _contestSettings.MinLevel <= UserInfoHolder.User.Level)
            {
                ProcessTutorial(TutorialStage.ShowBadge);
            }

            if (_tutorialStage == TutorialStage.ShowBadge &&
                !View.IsButtonTutorialShown && _contestSettings.MinLevel <= UserInfoHolder.User.Level)
            {
                if (player != null && player.IsBoosterActive)
                {
                    _contestClientEvents.TrackBoosterTutorialShowBadge();
                    ProcessTutorial(TutorialStage.Completed);
                    if (View.ContestView.IsSceneMaximized())
                    {
                        View.DisplayTutorialBadge();
                    }

                }
            }
        }

        /// <summary>
        /// Keeps the in-memory stage and the stored stage equal, using the same per-user section
        /// and key that Reload reads.
        /// </summary>
        void ProcessTutorial(TutorialStage tutorialStage)
        {
            _tutorialStage = tutorialStage;
            _settingsManager.GetMainSection("ContestBoosters" + UserInfoHolder.User.UserId).Set(TutorialKey, tutorialStage);
        }
        #endregion

        #region Use Booster

        /// <summary>
        /// Shows the use popup and waits until it closes by accept, cancel, the close button or the
        /// back key, or at once if the popup is not visible. Only on accept is UseBoosterRequest
        /// sent, under a spinner, followed by resetting the tracker's opponents update time.
        /// </summary>
        private async Task UseBooster(IContestStateTrackingController tracker)
        {
            View.ShowUseBoosterPopup();
            _contestClientEvents.TrackActivateDisplayed();
            var awaiter = new UseBoosterPopupAwaiter(View, _navigationStack);
            awaiter.Init();
            await awaiter.Task.ConfigureAwait(false);
            if (awaiter.Accepted)
            {
                _contestClientEvents.TrackActivateAccepted();
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    await _contestManager.DoRequest(new UseBoosterRequest(tracker.ContestId))
                        .ConfigureAwait(false);
                    tracker.ResetOpponentsUpdateTime();
                }
            }
            else
            {
                _contestClientEvents.TrackActivateClosed();
            }
        }

        /// <summary>
        /// Accepted stays false unless accept is clicked, so closing by the close button or the
        /// back key counts the same as cancel.
        /// </summary>
        private class UseBoosterPopupAwaiter : PopupClosedAwaiter
        {
            public UseBoosterPopupAwaiter(BoostersView view, INavigationStack navigationStack) : base(view,
                navigationStack, handleTouches: true)
            {
            }

            public override void Init()
            {
                // Subscribed before base.Init, because base.Init can call Close at once when the
                // popup is hidden, and this Close override then detaches these handlers.
                View.ContestView.AcceptBtnClicked += AcceptClicked;
                View.ContestView.CancelBtnClicked += CancelClicked;
                base.Init();
            }

            public bool Accepted { get; private set; }

            private void CancelClicked()
            {
                Accepted = false;
                View.HideBoosterPopup();
                Close();
            }

            private void AcceptClicked()
            {
                Accepted = true;
                View.HideBoosterPopup();
                Close();
            }

            /// <summary>
            /// The base Close completes the task and unregisters the back handler before the accept
            /// and cancel handlers are removed.
            /// </summary>
            protected override void Close()
            {
                base.Close();
                View.ContestView.AcceptBtnClicked -= AcceptClicked;
                View.ContestView.CancelBtnClicked -= CancelClicked;
            }
        }

        #endregion

        #region Buy Booster

        /// <summary>
        /// A missing payment page is caught and leaves PaymentPage null. The buy popup is still
        /// shown, and the analytics calls record whether the page was missing. Prices are prepared
        /// only when a page exists.
        /// </summary>
        private async Task BuyBooster(IContestStateTrackingController tracker,
            TimedValue<ContestBoosterDTO> boosterInfo, BuyPopupAwaiter popupAwaiter, bool fade = true)
        {
            var boosterPage = new PaymentPageResponse {PaymentPage = null};

            try
            {
                boosterPage = await _contestService.GetBoostersPage().ConfigureAwait(false);
            }
            catch (PaymentPageMissingException)
            {
                // Distinguish between PaymentPage == null and a default PaymentPageResponse(the former is possible
                // when, e.g., there is no valid server currency)
                // E.g. this exception possible raised when there is no PP for server currency
            }

            _contestClientEvents.TrackBuyDisplayed(boosterPage.PaymentPage == null);
            if (boosterPage.PaymentPage != null)
            {
                await _priceFormatter.Prepare(boosterPage.PaymentPage, false).ConfigureAwait(false);
            }
            
            View.ShowBuyBooster(boosterPage, boosterInfo, fade);

            popupAwaiter.Init();
            await popupAwaiter.Task.ConfigureAwait(false);

            // The clicked button's index, 0, 1 or 2, picks the payment option at that position in
            // PaymentOptions.
            if (popupAwaiter.BuyClicked)
            {
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    PaymentOptionDTO paymentOption = boosterPage.PaymentPage.PaymentOptions[popupAwaiter.BuyIndex];
                    _contestClientEvents.TrackBuyStartedPurchase(paymentOption.Id, (int) paymentOption.EndValue);
                    PaymentStatus status = await PurchaseBooster(paymentOption).ConfigureAwait(false);
                    // Only a Failed or Rejected status triggers a fresh booster-info request here;
                    // other statuses make no request in this method.
                    if (status == PaymentStatus.Failed || status == PaymentStatus.Rejected)
                    {
                        await _contestManager.DoRequest(new GetBoosterInfoRequest(tracker.ContestId))
                            .ConfigureAwait(false);
                    }
                }
            }
            else
            {
                _contestClientEvents.TrackBuyClosed(boosterPage.PaymentPage == null);
            }
        }

        /// <summary>
        /// Logs the purchase start in USD, then purchases inside two scopes: one replaces the
        /// finish-server-transaction error handling with DisplayPurchaseFailed, and one wraps the
        /// purchase with booster analytics. Both are disposed after Purchase completes, the
        /// analytics scope first.
        /// </summary>
        private async Task<PaymentStatus> PurchaseBooster(PaymentOptionDTO booster)
        {
            _fbLogger.LogPurchaseInitiated(booster.Price, "USD", "contest_booster", booster.Id.ToString());
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            {
                using (new ContestBoostersPaymentAnalytics(_paymentService, booster, _analyticsService, _fbLogger))
                {
                    return await _paymentService.Purchase(booster, PaymentSource.PaymentPage, booster.Id).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Used as the replacement error handler during PurchaseBooster; it starts the
        /// purchase-failed child operation.
        /// </summary>
        private async Task DisplayPurchaseFailed()
        {
            await Operation.Context.StartChildOperation<ContestBoosterPurchaseFailedOperation>().ConfigureAwait(false);
        }

        #endregion

        #region Buy PopUp

        /// <summary>
        /// BuyClicked stays false when the popup closes any other way, and BuyIndex has meaning
        /// only when BuyClicked is true.
        /// </summary>
        private class BuyPopupAwaiter : PopupClosedAwaiter
        {
            public BuyPopupAwaiter(BoostersView view, INavigationStack navigationStack, bool handleTouches = true) : base(
                view, navigationStack, handleTouches)
            {
            }

            public bool BuyClicked { get; private set; }

            public override void Init()
            {
                // Subscribed before base.Init for the same reason as in UseBoosterPopupAwaiter: an
                // immediate Close in base.Init detaches them again.
                View.ContestView.BuyBoosterBtn_0Clicked += BuyBooster0Click;
                View.ContestView.BuyBoosterBtn_1Clicked += BuyBooster1Click;
                View.ContestView.BuyBoosterBtn_2Clicked += BuyBooster2Click;
                base.Init();
            }

            public int BuyIndex { get; private set; }

            protected override void Close()
            {
                base.Close();
                View.ContestView.BuyBoosterBtn_0Clicked -= BuyBooster0Click;
                View.ContestView.BuyBoosterBtn_1Clicked -= BuyBooster1Click;
                View.ContestView.BuyBoosterBtn_2Clicked -= BuyBooster2Click;
            }

            private void BuyBooster2Click()
            {
                SetBuyClicked(2);
            }

            /// <summary>
            /// The choice is recorded before Close, because Close completes the task, and the
            /// awaiting BuyBooster reads BuyClicked and BuyIndex once the task completes.
            /// </summary>
            private void SetBuyClicked(int buyIndex)
            {
                BuyClicked = true;
                BuyIndex = buyIndex;
                View.HideBoosterPopup();
                Close();
            }

            private void BuyBooster1Click()
            {
                SetBuyClicked(1);
            }

            private void BuyBooster0Click()
            {
                SetBuyClicked(0);
            }
        }

        #endregion

        #region PopUp Helpers

        /// <summary>
        /// Turns the closing of a booster popup into an awaitable Task. Init hooks the close
        /// button, can accept touches on the popup layer, and registers for the back key. Close
        /// undoes all of these and hides the popup. TrySetResult lets Close run again without
        /// throwing.
        /// </summary>
        abstract class PopupClosedAwaiter : IBackHandler
        {
            public PopupClosedAwaiter(BoostersView view, INavigationStack navigationStack, bool handleTouches = true)
            {
                View = view;
                _navigationStack = navigationStack;
                _handleTouches = handleTouches;
            }

            protected BoostersView View { get; private set; }

            public virtual void Init()
            {
                View.ContestView.InfoPopupsCloseBtnClicked += Close;
                if (_handleTouches)
                {
                    View.ContestView.InfoPopupsTouch.TouchEvent += NodeExtensions.AcceptTouch;
                }
                _navigationStack.Register(this);
                // A popup that is not visible after setup is closed at once; otherwise the Task,
                // which completes only in Close, would keep the caller waiting.
                if (!View.IsBoosterPopupVisible())
                {
                    Close();
                }
            }

            public Task Task { get { return _completion.Task; } }

            protected virtual void Close()
            {
                _completion.TrySetResult(true);
                View.ContestView.InfoPopupsCloseBtnClicked -= Close;
                if (_handleTouches)
                {
                    View.ContestView.InfoPopupsTouch.TouchEvent -= NodeExtensions.AcceptTouch;
                }
                _navigationStack.Unregister(this);
                View.HideBoosterPopup();
            }

            /// <summary>
            /// The back key always closes the popup and returns true to report it handled.
            /// </summary>
            public bool HandleBackKey()
            {
                Close();
                return true;
            }

            private readonly INavigationStack _navigationStack;
            private readonly bool _handleTouches;

            private readonly TaskCompletionSource<bool> _completion = new TaskCompletionSource<bool>();
        }

        /// <summary>
        /// Any touch on the popup layer closes this popup with BuyClicked still false. It passes
        /// handleTouches false, so the base does not attach AcceptTouch and only OnTouchEvent
        /// listens on that layer.
        /// </summary>
        class AcceptAllBuyPopupAwaiter : BuyPopupAwaiter
        {
            public AcceptAllBuyPopupAwaiter(BoostersView view, INavigationStack navigationStack) : base(view,
                navigationStack, handleTouches: false)
            {
            }

            public override void Init()
            {
                View.ContestView.InfoPopupsTouch.TouchEvent += OnTouchEvent;
                base.Init();
            }

            protected override void Close()
            {
                // Its own touch handler is detached before the base Close runs.
                View.ContestView.InfoPopupsTouch.TouchEvent -= OnTouchEvent;

                base.Close();
            }

            private void OnTouchEvent(Node node, AbstractTouchEvent e)
            {
                Close();
            }
        }

        /// <summary>
        /// Closes on touches outside OverTouch and stays open for touches inside it. The touch
        /// handler is attached only after base.Init has finished.
        /// </summary>
        class CurrentBoosterPopupAwaiter : PopupClosedAwaiter
        {
            public CurrentBoosterPopupAwaiter(BoostersView view, INavigationStack navigationStack) : base(view,
                navigationStack, handleTouches: true)
            {
            }

            public override void Init()
            {
                base.Init();
                View.ContestView.InfoPopupsTouch.TouchEvent += OnTouch;
            }

            private void OnTouch(Node sender, AbstractTouchEvent e)
            {
                if (!View.ContestView.OverTouch.IsInPoint(e.Touch.Location))
                {
                    Close();
                }
            }

            protected override void Close()
            {
                base.Close();
                View.ContestView.InfoPopupsTouch.TouchEvent -= OnTouch;
            }
        }

        #endregion

        /// <summary>
        /// Toast target given by the subclass and passed to every ContestToasts call in this class.
        /// </summary>
        protected abstract IBoosterToasts BoosterToasts { get; }
        /// <summary>
        /// Set in Reload, advanced in TryDisplayTutorial, and saved through ProcessTutorial.
        /// </summary>
        private TutorialStage _tutorialStage;

        private const string TutorialKey = "tutorial";
    
        private readonly ContestStateTrackingControllerHolder _trackerHolder;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IContestClientEvents _contestClientEvents;
        private readonly INavigationStack _navigationStack;
        private readonly IContestService _contestService;
        private readonly IContestManager _contestManager;
        private readonly IFbLogger _fbLogger;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IClientProperties _clientProperties;
        private readonly ISettingsManager _settingsManager;
        protected readonly IUserInfoHolder UserInfoHolder;
        protected readonly IContestToasts ContestToasts;
        private readonly IVipManager _vipManager;
        private readonly IContestSettings _contestSettings;
        private readonly ITutorialManager _tutorialManager;

        private bool _boostersEnabled;
        private bool _boostersToastsEnabled;
        private bool _specificToastsEnabled;
        private bool _boostersToastProcessing; // If booster toast is displayed
        /// <summary>
        /// Booster state and contest id from the last full UpdateContestView, which
        /// ShowBoosterToasts compares with the current values to detect a booster that has just
        /// ended.
        /// </summary>
        private bool _boosterIsActive;
        private long _lastContest;
        private int _tierCount;
    }
}
