/*
 * Drives a single personal-offer popup. Initialize records that the offer was opened, hooks the
 * view's close button and starts a countdown that writes the remaining time to the view each tick
 * and reports when the offer has run out. PurchaseOption runs a payment inside scoped overrides,
 * and on success PurchaseSucceeded reloads the lobby or level state as the option type needs,
 * accepts the offer when allowed and raises OnCompleteResult with the purchase. The other public
 * methods fill the view with extra purchase items, parameter values, the user name and the host,
 * finding nodes by ids such as gifts_N and giftHolder_N. Close, expiry and purchase all report
 * through OnCompleteResult, where null means no purchase, and Stop records time spent, stops the
 * timer and unhooks the close handler.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Contests.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;

namespace Solrivex.Features.PersonalOffers.UI
{
    /// <summary>
    /// One instance serves one shown offer and keeps the Offer and view given at construction for
    /// its whole life.
    /// </summary>
    public class PersonalOfferHelper
    {
        /// <summary>
        /// Static logger shared by all instances; used for the purchase success handler and
        /// universal-item load failures.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PersonalOfferHelper");

        /// <summary>
        /// May be null; PurchaseOption then uses the root context's spinner and passes null to
        /// UseContextForSuccess.
        /// </summary>
        private readonly IOperation _operation;
        private readonly IPersonalOfferView _view;
        private readonly IFbLogger _fbLogger;
        private readonly IAnalyticsService _analytics;
        private readonly IPersonalOffersClientEvents _personalOffersClientEvents;
        private readonly IContextHolder _contextHolder;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly ILevelUpService _levelUpService;
        private readonly IBetsUpdater _betsUpdater;
        private readonly IContestEventsNotifier _contestEventsNotifier;
        private readonly IPersonalOfferResourceLoader _personalOfferResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IPaymentPageService _paymentPageService;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IViewFactory _viewFactory;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IProfileService _profileService;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IVipManager _vipManager;
        /// <summary>
        /// Set by StartOfferTimer and cleared by StopOfferTimer, so null means the countdown is not
        /// running.
        /// </summary>
        private GameTimer _timer;
        /// <summary>
        /// True only while a PurchaseOption payment is in flight; UpdateOfferTimer checks it so
        /// expiry is not handled while a payment is open.
        /// </summary>
        private bool _isPurchasing;
        /// <summary>
        /// Taken at the end of Initialize; Stop subtracts it from a fresh timestamp to report how
        /// long the offer was shown.
        /// </summary>
        private long _timeStamp;

        public Offer Offer { get; private set; }

        /// <summary>
        /// Starts with an empty handler, so raising it never needs a null check; a null argument
        /// means closed or expired without a purchase.
        /// </summary>
        public event Action<PoDisplayResult> OnCompleteResult = a => { };

        /// <summary>
        /// Limits the Expired analytics event to one per helper, because HandleExpiration runs
        /// again on every tick once the offer has run out.
        /// </summary>
        private bool _expirationEventSend = false;

        public PersonalOfferHelper(IOperation operation, IPersonalOfferView view, Offer offer,
            IFbLogger fbLogger,
            IAnalyticsService analytics,
            IPersonalOffersClientEvents personalOffersClientEvents,
            IContextHolder contextHolder,
            IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService,
            IPersonalOffersManager personalOffersManager,
            ILevelUpService levelUpService,
            IBetsUpdater betsUpdater,
            IContestEventsNotifier contestEventsNotifier,
            IPersonalOfferResourceLoader personalOfferResourceLoader,
            IBundleItemParameterHelper parameterHelper,
            IPaymentPageService paymentPageService,
            ILobbyArenaHolder lobbyArenaHolder,
            IGameIconProvider gameIconProvider,
            IViewFactory viewFactory,
            IAuthorizationHolder authorizationHolder,
            IUserInfoHolder userInfoHolder,
            IProfileService profileService,
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IVipManager vipManager)
        {
            _operation = operation;
            _view = view;
            Offer = offer;
            _fbLogger = fbLogger;
            _analytics = analytics;
            _personalOffersClientEvents = personalOffersClientEvents;
            _contextHolder = contextHolder;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _personalOffersManager = personalOffersManager;
            _levelUpService = levelUpService;
            _betsUpdater = betsUpdater;
            _contestEventsNotifier = contestEventsNotifier;
            _personalOfferResourceLoader = personalOfferResourceLoader;
            _parameterHelper = parameterHelper;
            _paymentPageService = paymentPageService;
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameIconProvider = gameIconProvider;
            _viewFactory = viewFactory;
            _authorizationHolder = authorizationHolder;
            _userInfoHolder = userInfoHolder;
            _profileService = profileService;
            _defaultSceneLoader = defaultSceneLoader;
            _vipManager = vipManager;
        }

        /// <summary>
        /// Call once before showing the offer: it logs the open, subscribes to the close button,
        /// sets the VIP badge and starts the countdown. The timestamp is taken last, so Stop
        /// measures shown time from here.
        /// </summary>
        public void Initialize()
        {
            _fbLogger.LogContent("personal_offer", Offer.PersonalOffer.Id.ToString());
            _analytics.TrackEvent(new POActionEvent(POActionValue.Opened, PersonalOfferContext.POInitiator, Offer.ServerTrigger, Offer.PersonalOffer).WithParams(Offer.PersonalOffer, LeftOfferTime));

            _view.CloseBtnClicked += Close_Clicked;

            // Only views that are scene nodes get the VIP badge; other IPersonalOfferView
            // implementations skip it.
            if (_view is Node viewAsNode)
            {
                var isVipTier = _vipManager.IsVipTier;
                VipBadgeHelper.SetVipBadgeState(viewAsNode, isVipTier);
            }

            StartOfferTimer();

            _timeStamp = TrackEventUtil.GetTimeStamp();
        }

        #region scene timer

        private void StartOfferTimer()
        {
            // First interval of zero, then 1000 per tick; the direct UpdateOfferTimer call fills
            // the label before the timer raises anything.
            _timer = new GameTimer(firstInterval: 0f, otherIntervals: 1000);
            _timer.Elapsed += OfferTimer_Elapsed;
            UpdateOfferTimer();
            _timer.Start();
        }

        private void OfferTimer_Elapsed()
        {
            UpdateOfferTimer();
        }

        private void StopOfferTimer()
        {
            // The field is cleared after unhooking, so later calls do nothing.
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Elapsed -= OfferTimer_Elapsed;
                _timer = null;
            }
        }

        /// <summary>
        /// A zero duration means no time limit, so the label is blanked and expiry never fires.
        /// Otherwise the remaining time is shown as hh:mm:ss: 3725 seconds left shows 01:02:05. The
        /// hh part holds only the hours within a day, so 25 hours left displays as 01:00:00.
        /// </summary>
        private void UpdateOfferTimer()
        {
            if (Offer.PersonalOffer.DurationInSeconds == 0)
            {
                _view.SetOfferTimer("");
                return;
            }
            var leftTime = LeftOfferTime;
            // Expiry waits while a purchase runs, and the duration check keeps negative durations
            // out as well as zero.
            if (leftTime.TotalSeconds < 0 && !_isPurchasing && Offer.PersonalOffer.DurationInSeconds > 0)
            {
                HandleExpiration();
            }
            // Clamps negative spans so the label reads 00:00:00 once time is up.
            leftTime = leftTime.TotalSeconds > 0 ? leftTime : TimeSpan.Zero;
            var timeAsText = leftTime.ToString(@"hh\:mm\:ss");
            _view.SetOfferTimer(timeAsText);
        }

        private void HandleExpiration()
        {
            if (!_expirationEventSend)
            {
                _analytics.TrackEvent(new POActionEvent(POActionValue.Expired, PersonalOfferContext.POInitiator, Offer.ServerTrigger, Offer.PersonalOffer).WithParams(Offer.PersonalOffer, LeftOfferTime));
                _expirationEventSend = true;
            }
            // Raised again on each tick while expired; only the analytics event is guarded by the
            // flag.
            OnCompleteResult(null);
        }

        #endregion

        /// <summary>
        /// Offer start plus its duration, minus local DateTime.Now; negative once expired. A start
        /// of 10:00:00 with duration 3600 gives 00:45:00 at 10:15:00.
        /// </summary>
        public TimeSpan LeftOfferTime
        {
            get
            {
                var expirationDateTime = Offer.StartTime.AddSeconds(Offer.PersonalOffer.DurationInSeconds);
                var leftTime = expirationDateTime - DateTime.Now;
                return leftTime;
            }
        }

        /// <summary>
        /// Reports shown time and the close event, then stops the timer and unsubscribes the close
        /// button, so neither ticks nor clicks raise OnCompleteResult afterwards.
        /// </summary>
        public void Stop()
        {
            _personalOffersClientEvents.TrackPoTime(PersonalOfferContext.POInitiator, Offer.ServerTrigger, Offer.PersonalOffer, Offer.PersonalOffer.PaymentOption, LeftOfferTime, TrackEventUtil.GetTimeStamp() - _timeStamp);
            _analytics.TrackEvent(new POActionEvent(POActionValue.Closed, PersonalOfferContext.POInitiator, Offer.ServerTrigger, Offer.PersonalOffer).WithParams(Offer.PersonalOffer, LeftOfferTime));
            StopOfferTimer();
            _view.CloseBtnClicked -= Close_Clicked;
        }

        private void Close_Clicked()
        {
            OnCompleteResult(null);
        }

        /// <summary>
        /// Returns true only for Completed or ProbablyCompleted. The spinner opens first and is
        /// disposed through the callback given to UseContextForSuccess. Both branches wrap the
        /// payment in the same scopes: _isPurchasing is raised for its duration, a success context
        /// routes to PurchaseSucceeded, and POPaymentAnalytics is active. Options with extra
        /// purchase items also replace the finish-transaction error with the booster failure popup.
        /// </summary>
        public async Task<bool> PurchaseOption(PaymentOptionDTO paymentOption, PaymentSource paymentSource)
        {
            // Falls back to the root context's spinner when the helper has no operation.
            IDisposable spinningSection = (_operation != null) ? _operation.Context.ViewContext.SpinningSection(): _contextHolder.RootContext.ViewContext.SpinningSection();

            _analytics.TrackEvent(new POActionEvent(POActionValue.StartPurchase, PersonalOfferContext.POInitiator, Offer.ServerTrigger, Offer.PersonalOffer, paymentOption).WithParams(Offer.PersonalOffer, LeftOfferTime));

            // The currency code is fixed to USD for every option.
            _fbLogger.LogPurchaseInitiated(paymentOption.Price, "USD", "personal_offer", Offer.PersonalOffer.Id.ToString());

            if (paymentOption.ExtraPurchaseItems != null && paymentOption.ExtraPurchaseItems.Count > 0)
            {
                // Stacked using scopes are disposed in reverse order, so POPaymentAnalytics ends
                // first and _isPurchasing is cleared last.
                using (new DisposeDoubleAction(() => _isPurchasing = true, () => _isPurchasing = false))
                using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayBoosterPurchaseFailed))
                using (_paymentSituationsFacade.UseContextForSuccess(_operation?.Context, (finishedPurchase, successTask) => PurchaseSucceeded(paymentOption, finishedPurchase, successTask), () => spinningSection.Dispose()))
                using (new POPaymentAnalytics(_paymentService, Offer.PersonalOffer, Offer.ServerTrigger, paymentOption, _analytics, _fbLogger))
                {
                    // With ConfigureAwait(false) the code after this await may resume off the
                    // calling context.
                    var paymentResult = await _paymentService.Purchase(paymentOption, paymentSource, Offer.PersonalOffer.Id).ConfigureAwait(false);
                    if (paymentResult == PaymentStatus.Completed || paymentResult == PaymentStatus.ProbablyCompleted)
                    {
                        return true;
                    }
                }
                
            }
            else
            {
                // Same scopes as the branch above, without the transaction-error override.
                using (new DisposeDoubleAction(() => _isPurchasing = true, () => _isPurchasing = false))
                using (_paymentSituationsFacade.UseContextForSuccess(_operation?.Context, (finishedPurchase, successTask) => PurchaseSucceeded(paymentOption, finishedPurchase, successTask), () => spinningSection.Dispose()))
                using (new POPaymentAnalytics(_paymentService, Offer.PersonalOffer, Offer.ServerTrigger, paymentOption, _analytics, _fbLogger))
                {
                    var paymentResult = await _paymentService.Purchase(paymentOption, paymentSource, Offer.PersonalOffer.Id).ConfigureAwait(false);
                    if (paymentResult == PaymentStatus.Completed || paymentResult == PaymentStatus.ProbablyCompleted)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Shown instead of the default error when a server transaction fails for an option
        /// carrying extra purchase items.
        /// </summary>
        private async Task DisplayBoosterPurchaseFailed()
        {
            await _contextHolder.RootContext.StartChildOperation<ContestBoosterPurchaseFailedOperation>().ConfigureAwait(false);
        }

        /// <summary>
        /// Runs through the success context after a payment. The open_games lobby reload is awaited
        /// before the acceptance check, and OnCompleteResult is raised last, after acceptance and
        /// the level and bet updates.
        /// </summary>
        private async Task PurchaseSucceeded(PaymentOptionDTO paymentOption, FinishedPurchaseDTO finishedPurchase, Task successPopupTask)
        {
            Log.Info($"Purchase Successfull handler");

            // Matches when the option type or any of its extra items is open_games.
            if (paymentOption.Type == "open_games" || (paymentOption.ExtraPurchaseItems != null && paymentOption.ExtraPurchaseItems.Any(extra => extra.Type == "open_games")))
            {
                await _contextHolder.RootContext.StartOperation<InitLobbyArenaOperation>().ConfigureAwait(false);
            }

            var canAcceptOffer = await CanAcceptOffer(Offer);
            if (canAcceptOffer)
            {
                _personalOffersManager.AcceptOffer(Offer);
            }

            if (paymentOption.Type == "level_100_plus_coins")
            {
                // This start is not awaited, so the level reset and bet update run without waiting
                // for the lobby reload.
                _contextHolder.RootContext.StartOperation<InitLobbyArenaOperation>().ConfigureAwait(false);
                _levelUpService.ResetCurrentLevel();
                _betsUpdater.UpdateBets();
            }

            // Any contest_booster extra notifies contest listeners once, however many booster
            // items the option has.
            if (paymentOption.ExtraPurchaseItems != null && paymentOption.ExtraPurchaseItems.Any(item => (item.Type == "contest_booster")))
            {
                _contestEventsNotifier.OnContestBoosterPurchased();
            }

            OnCompleteResult(new PoDisplayResult(Offer, paymentOption, finishedPurchase, successPopupTask));
        }

        /// <summary>
        /// Refetches the offer list, refreshes the manager with it, then looks this offer up in the
        /// filtered list. Acceptance is allowed when the offer has no duration, when it is no
        /// longer listed, or when its remaining seconds are below its cooldown (a missing cooldown
        /// counts as 0). With 120 s left and a 300 s cooldown it returns true; with 400 s left it
        /// returns false. A null left duration makes the comparison false.
        /// </summary>
        private async Task<bool> CanAcceptOffer(Offer offer)
        {
            var response = await _paymentPageService.ListPersonalOffers().ConfigureAwait(false);
            await _personalOffersManager.Refresh(response).ConfigureAwait(false);
            var personalOffer = _personalOffersManager.FilterPersonalOffers(response?.PersonalOffers).FirstOrDefault(p => p.Id == Offer.PersonalOffer?.Id);

            var personalOfferLeftDuration = _personalOffersManager.GetLeftDurationPersonalOffer(personalOffer)?.TotalSeconds;

            return Offer.PersonalOffer?.DurationInSeconds == 0 || personalOffer == null || personalOfferLeftDuration < personalOffer.TimeToCooldownInSeconds.GetValueOrDefault();
        }
        
        /// <summary>
        /// For each payment option, builds views for its extra purchase items and for each item's
        /// parameters, then passes them to the view. An item tries these views in order: a
        /// universal item in a numbered gift slot, an inbox-specific view, the general view, then a
        /// machine scene for free-spin types. With a single option, paymentOptionNumberAtUi is
        /// null, so gift nodes are looked up without a numeric suffix.
        /// </summary>
        public void InitializeExtraPurchaseItems(IPersonalOfferView view)
        {
            for (var paymentOptionIndex = 0; paymentOptionIndex < Offer.PersonalOffer.PaymentOptions.Count; paymentOptionIndex++)
            {
                int? paymentOptionNumberAtUi = paymentOptionIndex;
                if (Offer.PersonalOffer.PaymentOptions.Count <= 1)
                {
                    paymentOptionNumberAtUi = null;
                }

                var paymentOption = Offer.PersonalOffer.PaymentOptions[paymentOptionIndex];
                if (paymentOption.ExtraPurchaseItems == null)
                    continue;

                // Counts items that have their own "<type>_extraHolder" node; subtracting it from
                // the loop index packs the other items into consecutive slots. With items A (has a
                // holder), B and C, B goes to giftHolder_0 and C to giftHolder_1.
                var giftsWithBackgroundIndex = 0;
                for (var extraPurchaseItemInOptionIndex = 0; extraPurchaseItemInOptionIndex < paymentOption.ExtraPurchaseItems.Count; extraPurchaseItemInOptionIndex++)
                {
                    var extraPurchaseItem = paymentOption.ExtraPurchaseItems[extraPurchaseItemInOptionIndex];

                    var giftHolder = GetGiftsNode(view, paymentOptionIndex);
                    var giftWithBackgroundHolder = giftHolder?.FindById($"{extraPurchaseItem.Type}_extraHolder");
                    if (giftWithBackgroundHolder != null)
                        giftsWithBackgroundIndex++;

                    // Items with their own holder never use a universal slot; if the slot is
                    // missing or its scene fails to load, the item falls through to the loaders
                    // below.
                    if ((giftWithBackgroundHolder == null) && TryToSetupUniversalItem(view, extraPurchaseItem, extraPurchaseItemInOptionIndex - giftsWithBackgroundIndex, paymentOptionNumberAtUi))
                         continue;

                    Node extraPurchaseItemView = null;
                    if (view is IInboxPersonalOfferView)
                    {
                        extraPurchaseItemView = _personalOfferResourceLoader.CreateInboxExtraPurchaseItemView(Offer.PersonalOffer, extraPurchaseItem.Type);
                    }
                    if (extraPurchaseItemView == null)
                    {
                        extraPurchaseItemView = _personalOfferResourceLoader.CreateExtraPurchaseItemView(Offer.PersonalOffer, extraPurchaseItem.Type);
                        
                    }
                    
                    // Free-spin items with no loaded view fall back to the machine's own scene,
                    // then a generic free-spins view, but only when machine_id resolves to a known
                    // machine.
                    if ((extraPurchaseItemView == null) && (extraPurchaseItem.Type == "machine_free_spins" || extraPurchaseItem.Type == "buy_feature_fs"))
                    {
                        var machineIdParam = extraPurchaseItem.Parameters.FirstOrDefault(p => p.Key == "machine_id");
                        var machineId = machineIdParam?.Value;
                        var machine = (machineId != null) ? _lobbyArenaHolder.GetMachineById(machineId) : null;
                        if (machine != null)
                        {
                            extraPurchaseItemView = _gameIconProvider.TryGetMachineItem(machine, extraPurchaseItem.Type + ".scene") ?? _viewFactory.CreateView<PopupsPersonalOffermachine_free_spinsViewBase>();
                        }
                    }
                    if (extraPurchaseItemView != null)
                    {
                        extraPurchaseItemView.Initialize();
                        // The last argument is false for inbox views and true otherwise.
                        _parameterHelper.SetupExtraPurchaseItem(extraPurchaseItem.Type, extraPurchaseItemView, extraPurchaseItem, !(view is IInboxPersonalOfferView));

                        // A node the view rejects is deinitialized, but the icon and parameter
                        // steps below still run for it.
                        if (!view.AddExtraPurchaseItem(paymentOption, extraPurchaseItem.Type, extraPurchaseItemView))
                        {
                            extraPurchaseItemView.Deinitialize();
                        }
                        // The first icon creator that returns non-null is used; its icon goes into
                        // the item's cardHolder node if one exists.
                        var extra = _personalOffersManager.ExtraPurchaseIconCreators.Select(p => p.CreateExtraPurchaseIcon(extraPurchaseItem)).FirstOrDefault(p => p != null);
                        if (extra != null)
                        {
                            var cardHolder = extraPurchaseItemView.FindById("cardHolder");
                            cardHolder?.AddChild(extra);
                        }

                        if (extraPurchaseItem.Parameters == null)
                            continue;
                        foreach (var extraPurchaseItemParameter in extraPurchaseItem.Parameters)
                        {
                            Node extraPurchaseItemParameterView = null;

                            // Parameter views are looked up as "<itemType>_<paramKey>", e.g.
                            // machine_free_spins_machine_id; keys with no matching resource are
                            // skipped.
                            var type = $"{extraPurchaseItem.Type}_{extraPurchaseItemParameter.Key}";
                            if (view is IInboxPersonalOfferView)
                            {
                                extraPurchaseItemParameterView = _personalOfferResourceLoader.CreateInboxExtraPurchaseItemView(Offer.PersonalOffer, type);
                            }
                            
                            if (extraPurchaseItemParameterView == null)
                            {
                                extraPurchaseItemParameterView = _personalOfferResourceLoader.CreateExtraPurchaseItemView(Offer.PersonalOffer, type);
                            }
                            if (extraPurchaseItemParameterView != null)
                            {
                                extraPurchaseItemParameterView.Initialize();
                                _parameterHelper.SetupExtraPurchaseParameter(type, extraPurchaseItemParameterView, extraPurchaseItemParameter);

                                if (!view.AddExtraPurchaseItem(paymentOption, extraPurchaseItemParameter.Key, extraPurchaseItemParameterView))
                                {
                                    extraPurchaseItemParameterView.Deinitialize();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false and leaves the slot unchanged when the slot has no amount text node or the
        /// universal_item_cut scene cannot be loaded for this type. On success it sets the count
        /// text, puts the scene into giftHolder_&lt;index&gt; and sends gifts_&lt;index+1&gt; to
        /// the gifts node, so slot 0 sends gifts_1.
        /// </summary>
        private bool TryToSetupUniversalItem(IPersonalOfferView view, ExtraPurchaseItemDTO extraPurchaseItem, int extraPurchaseItemIndex, int? paymentOptionIndex)
        {
            var amountNode = GetAmountNode(view, extraPurchaseItemIndex, paymentOptionIndex);
            if (amountNode == null)
                return false;

            var type = extraPurchaseItem.Type;

            var universalItem = _defaultSceneLoader.LoadDefaultScene(@"universal_item_cut", type);
            if (universalItem == null)
            {
                Log.Error($"Couldn't create UniversalItem where type == {type}");
                return false;
            }

            universalItem.Initialize();
            _parameterHelper.SetupExtraPurchaseItem(type, universalItem, extraPurchaseItem, true);

            var countText = _parameterHelper.GetCountText(extraPurchaseItem);
            amountNode.Text = countText;
            
            var giftHolder = GetGiftHolder(view, extraPurchaseItemIndex, paymentOptionIndex);
            // Not null here, because GetAmountNode already found the amount child under this same
            // holder.
            giftHolder.AddChild(universalItem);

            var gifts = GetGiftsNode(view, paymentOptionIndex);
            gifts.SendEventIfNeeded($"gifts_{extraPurchaseItemIndex + 1}");
            
            return true;
        }

        private BitmapTextNode GetAmountNode(IPersonalOfferView view, int extraPurchaseItemIndex, int? paymentOptionIndex)
        {
            var giftHolder = GetGiftHolder(view, extraPurchaseItemIndex, paymentOptionIndex);
            var amount = giftHolder?.FindById<BitmapTextNode>("amount");
            return amount;
        }

        private Node GetGiftHolder(IPersonalOfferView view, int extraPurchaseItemIndex, int? paymentOptionIndex)
        {
            var gifts = GetGiftsNode(view, paymentOptionIndex);
            return gifts?.FindById($"giftHolder_{extraPurchaseItemIndex}");
        }

        /// <summary>
        /// Option index 0 maps to gifts_1, 1 to gifts_2, and null to plain gifts; a missing
        /// numbered node falls back to gifts. Views that are not nodes yield null.
        /// </summary>
        private Node GetGiftsNode(IPersonalOfferView view, int? paymentOptionIndex)
        {
            if (!(view is Node viewNode))
                return null;

            var giftsName = paymentOptionIndex == null ? "gifts" : $"gifts_{paymentOptionIndex + 1}";
            return viewNode.FindById(giftsName) ?? viewNode.FindById("gifts");
        }

        /// <summary>
        /// Starts an icon load and a free-spins scene load for every free-spin extra whose
        /// machine_id resolves, and awaits them together; a failure in any load surfaces from
        /// Task.WhenAll.
        /// </summary>
        public async Task DownloadRequiredResources()
        {
            var taskList = new List<Task>();

            foreach (var paymentOption in Offer.PersonalOffer.PaymentOptions)
            {
                if (paymentOption.ExtraPurchaseItems == null)
                    continue;

                foreach (var extraPurchaseItem in paymentOption.ExtraPurchaseItems)
                {
                    if (extraPurchaseItem.Type == "machine_free_spins" ||
                        extraPurchaseItem.Type == "buy_feature_fs")
                    {
                        var machineIdParam = extraPurchaseItem.Parameters.FirstOrDefault(p => p.Key == "machine_id");
                        var machineId = machineIdParam?.Value;
                        var machine = (machineId != null) ? _lobbyArenaHolder.GetMachineById(machineId) : null;
                        if (machine != null)
                        {
                            taskList.Add(_gameIconProvider.GetIconNodeBySize(machine, "1x1"));
                            taskList.Add(_gameIconProvider.GetMachineItems(machine, "machine_free_spins.scene"));
                        }
                    }
                }
            }

            await Task.WhenAll(taskList).ConfigureAwait(false);
        }

        /// <summary>
        /// Does nothing for views that are not scene nodes or for options without extra params.
        /// </summary>
        public void SetupPaymentOptionExtraParameters( IPersonalOfferView view, PaymentOptionDTO personalOfferPaymentOption, int optionIndex = -1 )
        {
            if (!(view is Node viewNode) || personalOfferPaymentOption?.ExtraParams == null)
                return;

            SetupPaymentOptionExtraParametersForNode( viewNode, personalOfferPaymentOption, optionIndex );
        }

        public void SetupPaymentOptionExtraParametersForNode(Node viewNode, PaymentOptionDTO personalOfferPaymentOption, int optionIndex = -1 )
        {
            if (personalOfferPaymentOption?.ExtraParams == null)
                return;

            foreach (var extraParam in personalOfferPaymentOption.ExtraParams)
            {
                SetupPaymentOptionParameter(viewNode, extraParam, optionIndex);
            }
        }

        /// <summary>
        /// The node id is the param key, suffixed with the 1-based option number when optionIndex
        /// is 0 or more: key price with index 1 targets price_2, and -1 targets price. Every node
        /// with that id is updated. Text nodes get the raw string; other nodes get a state-machine
        /// event whose value is cut to an integer when DoubleConverter parses it, so 2.75 becomes
        /// 2.
        /// </summary>
        private void SetupPaymentOptionParameter(Node viewNode, MapEntryStringValueDTO parameter, int optionIndex)
        {
            var nodeName = parameter.Key;
            if (optionIndex >= 0)
            {
                nodeName += string.Format("_{0}", optionIndex + 1);
            }

            var parameterNodes = viewNode.FindAllById<Node>(nodeName);
            foreach (var parameterNode in parameterNodes)
            {
                if (parameterNode is BitmapTextNode )
                {
                    var bitmapNode = (BitmapTextNode)parameterNode;
                    bitmapNode.Text = parameter.Value;
                }
                else
                {
                    var value = parameter.Value;
                    var result = DoubleConverter.TryConvert(value, out var doubleValue);
                    var valueAsDouble = result ? ((int)doubleValue).ToString() : value;

                    parameterNode?.StateMachine?.SendEvent(new ParamEvent<string>(valueAsDouble));
                }
            }
        }

        /// <summary>
        /// In standalone mode the profile full name is shown only when the profile marks the name
        /// as editable, otherwise the name stays empty. Elsewhere the profile full name is
        /// preferred, falling back to the user info name. Only the first part from SplitNameInTwo
        /// reaches the view.
        /// </summary>
        public void SetupUserName(IPersonalOfferView view)
        {
            var name = "";
            if (_authorizationHolder.IsStandAlone)
            {
                name = (_profileService.LastProfileResponse != null && _profileService.LastProfileResponse.HasEditableUserName.GetValueOrDefault())
                    ? _profileService.LastProfileResponse.FullName
                    : "";
            }
            else
            {
                name = _profileService.LastProfileResponse != null ? _profileService.LastProfileResponse.FullName : _userInfoHolder.User.Name;
            }

            if (!string.IsNullOrEmpty(name))
            {
                NameDisplayHelper.SplitNameInTwo(name, out var firstName, out var lastName);
                name = firstName;
            }
            
            view.SetUserName(name);
        }

        /// <summary>
        /// The host is empty when custom params are absent or UseHost is not set. When
        /// UsePersonalHost is set and the profile has a non-empty HostedBy, that name is used;
        /// otherwise DefaultHostName is used.
        /// </summary>
        public void SetupHost(IPersonalOfferView view)
        {
            view.SetHost( (Offer.PersonalOffer.CustomParams != null && Offer.PersonalOffer.CustomParams.UseHost.GetValueOrDefault())
                      ? (Offer.PersonalOffer.CustomParams.UsePersonalHost.GetValueOrDefault() && _profileService.LastProfileResponse != null && !string.IsNullOrEmpty(_profileService.LastProfileResponse.HostedBy))
                        ? _profileService.LastProfileResponse.HostedBy
                        : Offer.PersonalOffer.CustomParams.DefaultHostName
                      : "" );
        }
    }
}
