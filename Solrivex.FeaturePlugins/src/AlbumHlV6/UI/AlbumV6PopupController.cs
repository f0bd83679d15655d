/*
 * Runs the album popup: it opens card packs through the album manager, animates the cards that
 * come out, rewards finished albums and then the whole challenge, and drives an optional tutorial
 * and a joker-card album choice. The constructor adds tooltip and pack-shake actions to the view's
 * "show" state and creates the shop button. OnInitialize subscribes every button handler and fills
 * the view from _albumManager.State. OnStartAsync then builds the tutorial runner that all later
 * handlers call through _tutorial. After each server call, handlers read the manager's State again
 * and call SetupView to redraw. IsUnpacking, View.BlockEvents and the joker TaskCompletionSource
 * coordinate the concurrent click handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Tutorial;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using PaymentStatus = Solrivex.Common.PaymentStatus;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// Operation.Complete ends the popup, and child popups are awaited through
    /// Operation.Context.StartChildOperation, so most flows below pause until the child operation
    /// finishes.
    /// </summary>
    public class AlbumV6PopupController : OperationControllerBase<AlbumV6PopupOperation, AlbumV6PopupView>
    {
        /// <summary>
        /// Uses a fixed logger name that differs from the class name, so log filters must match
        /// that string.
        /// </summary>
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumPopupController");

        /// <summary>
        /// These names are attached to tutorial steps with WithName and matched through IsRunning
        /// and FinishStep, so renaming one means changing both sides.
        /// </summary>
        public const string CollectFirstPackStep = "collect_first_pack";
        public const string CollectSecondPackStep = "collect_second_pack";
        public const string DuplicateShopStep = "duplicate_shop";
        public const string InfoStep = "info";
        public const string CloseStep = "close";

        /// <summary>
        /// Delay between pack jumps in ShakeAvailablePacks. Each available pack waits this value
        /// times the number of packs already queued. With Pack1, Pack3 and Pack5 available, the
        /// delays are 0, 700 and 1400.
        /// </summary>
        private const int PackShakeInterval = 700;

        private readonly IAlbumV6Manager _albumManager;
        private readonly IViewFactory _viewFactory;
        private readonly IAlbumViewFactory _albumViewFactory;
        private readonly IAlbumV6ClientEvents _albumClientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;

        /// <summary>
        /// Assigned only in OnStartAsync, to a TutorialRunner or an EmptyTutorialRunner. Click
        /// handlers use it without a null check, so they depend on OnStartAsync having run first.
        /// </summary>
        private ITutorialRunner _tutorial;
        /// <summary>
        /// Set by RewardAlbum and overwritten with the album view's result in RegularAlbumClicked.
        /// It is read on close or timeout to decide whether to check for new gifts.
        /// </summary>
        private bool _albumRewarded;

        private ActionActivator _packShakeActionActivator;
        private AlbumHlShopShopBtnViewBase _shopBtnView;
        /// <summary>
        /// Created by ChooseAlbumForJoker and completed with the clicked album index by
        /// RegularAlbumClicked. That click is what lets the joker flow continue.
        /// </summary>
        private TaskCompletionSource<int> _chooseAlbumForJokerTaskSource;
        private AlbumHlTutorialTutorialViewBase _tutorialView;
        /// <summary>
        /// Created lazily and shared by both volume fades, so starting one fade stops the other.
        /// </summary>
        private ActionActivator _fadeSoundActionActivator;

        /// <summary>
        /// Set from outside before start. OnStartAsync plays the collect animation for this pack
        /// type and then clears the value.
        /// </summary>
        public string CollectedPackType { get; set; }
        /// <summary>
        /// Guards PackClicked against being entered twice. DuplicateAllPacksIfNeeded resets it on
        /// purpose so it can start nested unpacks.
        /// </summary>
        public bool IsUnpacking { get; private set; } = false;
        /// <summary>
        /// Set when the duplicates tooltip is shown, so that ShowDailyPackTooltip stays quiet in
        /// the same show sequence.
        /// </summary>
        private bool _duplicateBalanceMovedShown = false;

        public AlbumV6PopupController(AlbumV6PopupView view,
            AlbumV6PopupOperation operation,
            IAlbumV6Manager albumManager,
            IViewFactory viewFactory,
            IAlbumViewFactory albumViewFactory,
            IAlbumV6ClientEvents albumClientEvents,
            IClientProperties clientProperties,
            ICelebrateWithFriendsService celebrateWithFriendsService,
            IPriceFormatter priceFormatter,
            IBundleItemParameterHelper parameterHelper,
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService,
            IAnalyticsService analyticsService,
            IFbLogger fbLogger)
            : base(view, operation)
        {
            _albumManager = albumManager;
            _viewFactory = viewFactory;
            _albumViewFactory = albumViewFactory;
            _albumClientEvents = albumClientEvents;
            _clientProperties = clientProperties;
            _celebrateWithFriendsService = celebrateWithFriendsService;
            _priceFormatter = priceFormatter;
            _parameterHelper = parameterHelper;
            _defaultSceneLoader = defaultSceneLoader;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;

            // Pack jump animations run on the view's frame pulse through this activator, which
            // ShakeAvailablePacks reuses.
            _packShakeActionActivator = new ActionActivator(view.FramePulse);

            // Keeps the view's existing enter action and then runs the two tooltips and the pack
            // shake in that order. The order matters: ShowDuplicatesTooltip must set
            // _duplicateBalanceMovedShown before ShowDailyPackTooltip reads it.
            var show = view.Modes.StateMachine?.FindStateById("show");
            if (show != null)
            {
                show.EnterAction = new SequenceAction(show.EnterAction, new FuncIntervalAction(ShowDuplicatesTooltip, true),
                    new FuncIntervalAction(ShowDailyPackTooltip, true),
                    new FuncIntervalAction(ShakeAvailablePacks, true));
            }

            // The shop button is built here, before OnInitialize subscribes to its storeBtnClicked
            // event and SetupShopBtn writes its label.
            _shopBtnView = _viewFactory.CreateView<AlbumHlShopShopBtnViewBase>();
            _shopBtnView.Initialize();
            View.StoreHolder.AddChild(_shopBtnView);
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
            _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.Displayed);

            // Each handler is registered with a matching subscribe and unsubscribe lambda. The
            // pair lets the base class attach and detach the same delegate.
            SetupEventHandler(
                act => _shopBtnView.storeBtnClicked += act,
                act => _shopBtnView.storeBtnClicked -= act,
                DuplicateShopClicked);

            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);

            SetupActionEventHandler(
                act => View.TimeEnded += act,
                act => View.TimeEnded -= act,
                TimeEnded);

            // Pack buttons 0 to 4 map to Pack1 to Pack5. The button is passed along so PackClicked
            // can lower its shown count or shake it when the count is empty.
            SetupEventHandler(
                act => View.pack_0_btnClicked += act,
                act => View.pack_0_btnClicked -= act, () => PackClicked(AlbumV6PackType.Pack1, true, View.Pack_0_btn));  

            SetupEventHandler(
                act => View.pack_1_btnClicked += act,
                act => View.pack_1_btnClicked -= act, () => PackClicked(AlbumV6PackType.Pack2, true, View.Pack_1_btn));  

            SetupEventHandler(
                act => View.pack_2_btnClicked += act,
                act => View.pack_2_btnClicked -= act, () => PackClicked(AlbumV6PackType.Pack3, true, View.Pack_2_btn));  

            SetupEventHandler(
                act => View.pack_3_btnClicked += act,
                act => View.pack_3_btnClicked -= act, () => PackClicked(AlbumV6PackType.Pack4, true, View.Pack_3_btn));

            SetupEventHandler(
                act => View.pack_4_btnClicked += act,
                act => View.pack_4_btnClicked -= act, () => PackClicked(AlbumV6PackType.Pack5, true, View.Pack_4_btn));

            SetupEventHandler(act => View.infoBtnClicked += act,
                act => View.infoBtnClicked -= act,
                InfoClicked);

            // albumIndex is copied inside the loop because a for-loop variable is shared by all
            // iterations. Without the copy, every lambda would see the final count.
            for (int i = 0; i < View.AlbumButtons.Count; i++)
            {
                var albumIndex = i;
                SetupEventHandler(
                    act => View.AlbumButtons[albumIndex].Clicked += act,
                    act => View.AlbumButtons[albumIndex].Clicked -= act, 
                    () => RegularAlbumClicked(albumIndex));
            }

            SetupEventHandler(
                act => View.buyBtnClicked += act,
                act => View.buyBtnClicked -= act,
                BuyClicked);

            // When State is null, an empty list is used, so the view gets no album covers instead
            // of failing.
            var albums = _albumManager.State?.Albums ?? new List<AlbumHLDTO>();
            View.InitAlbums(albums.Select(_albumViewFactory.CreateCover).ToList());

            SetupView();
            SetupShopBtn();
            View.timer_timer_show();
        }

        private void SetupShopBtn()
        {
            // Shows the store balance from DuplicateInfo, or 0 when State or DuplicateInfo is
            // missing.
            if (_shopBtnView != null)
                _shopBtnView.StoreBtnText.Text = NumberFormatter.Format(_albumManager.State?.DuplicateInfo != null ? _albumManager.State.DuplicateInfo.StoreBalance : 0);
        }

        /// <summary>
        /// Blocks the shop button while the shop flow runs. Tutorial timers are suspended so a step
        /// timeout cannot fire meanwhile.
        /// </summary>
        private async Task DuplicateShopClicked()
        {
            _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.DuplicateShopClicked);

            _shopBtnView.StoreBtn.IsTouchable = false;

            using (_tutorial.SuspendTimers())
            {
                if (_tutorial.IsRunning(DuplicateShopStep))
                    await _tutorial.HideCurrentStep().ConfigureAwait(false);

                // Read before the shop opens. When the duplicate-shop tutorial is still pending,
                // the joker flow is skipped here and left to OnCompleteTutorial.
                var isTutorial = _albumManager.IsTutorialNeeded("duplicateShopStep");
                // SetupShopBtn is handed to the child operation as an Action argument. The cast
                // picks that overload.
                await Operation.Context.StartChildOperation<AlbumV6DuplicateShopOperation>(
                    (Action)SetupShopBtn).ConfigureAwait(false);
                // Redraws albums, packs and the shop balance after the shop closes, because the
                // shop can change them.
                SetupView();
                SetupShopBtn();

                if (!isTutorial)
                    await UseJokerCardIfNeeded().ConfigureAwait(false);

                if (_tutorial.IsRunning(DuplicateShopStep))
                    await _tutorial.FinishStep(DuplicateShopStep).ConfigureAwait(false);
            }

            _shopBtnView.StoreBtn.IsTouchable = true;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();

            // The buy button is filled here and not in OnInitialize, because preparing the price
            // formatter is asynchronous.
            await SetupBuyBtn();
        }

        private void TimeEnded()
        {
            // Completes the operation first and then starts the gift check without awaiting it.
            Operation.Complete(VoidType.Value);
            CelebrateWithFriendsIfNeeded();
        }

        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_albumRewarded)
                await _celebrateWithFriendsService.CheckForNewReceivedGifts().ConfigureAwait(false);
        }

        private void BgSoundVolumeDown()
        {
            // Stops any running fade and then ramps the background volume from 1 down to 0.4 over
            // a duration of 500. The ramp always starts at 1, whatever the current level. Halfway
            // through, the volume is 0.7.
            var fadeSoundAction = GetSoundActionActivator();
            fadeSoundAction.Stop();

            fadeSoundAction.Action = new SequenceAction(
                new InterpolateIntervalAction<float>().WithParameters(500, 1f, 0.4f, MathHelper.LinearInterpolation, (value) =>
                {
                    View.SetBgSoundVolume(value);
                })
            );

            fadeSoundAction.Start();
        }

        private void BgSoundVolumeUp()
        {
            // Mirror of BgSoundVolumeDown. It ramps from 0.4 back up to 1 over the same duration.
            // AnimateUnpacking schedules it 3600 after the fade down.
            var fadeSoundAction = GetSoundActionActivator();
            fadeSoundAction.Stop();

            fadeSoundAction.Action = new SequenceAction(
                new InterpolateIntervalAction<float>().WithParameters(500, 0.4f, 1f, MathHelper.LinearInterpolation, (value) =>
                {
                    View.SetBgSoundVolume(value);
                })
            );

            fadeSoundAction.Start();
        }

        private ActionActivator GetSoundActionActivator()
        {
            if (_fadeSoundActionActivator != null)
            {
                return _fadeSoundActionActivator;
            }
            else
            {
                _fadeSoundActionActivator = new ActionActivator(View.FramePulse);
                return _fadeSoundActionActivator;
            }
        }

        private void SetAlbumButtonsTouchable(bool isTouchable)
        {
            foreach (var albumButton in View.AlbumButtons)
            {
                albumButton.IsTouchable = isTouchable;
            }
        }

        private void SetPackButtonsTouchable(bool isTouchable)
        {
            // A chained assignment that sets all five pack buttons to the same value.
            View.Pack_4_btn.IsTouchable = View.Pack_3_btn.IsTouchable = View.Pack_2_btn.IsTouchable = View.Pack_1_btn.IsTouchable = View.Pack_0_btn.IsTouchable = isTouchable;
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);

            // The tutorial is shown if any of the three keys still needs it. Each key then decides
            // which steps are added below.
            var firstPackTutorialNeeded = _albumManager.IsTutorialNeeded("firstPackStep");
            var secondPackTutorialNeeded = _albumManager.IsTutorialNeeded("secondPackStep");
            var duplicateShopStepNeeded = _albumManager.IsTutorialNeeded("duplicateShopStep");
            var showTutorial = firstPackTutorialNeeded || secondPackTutorialNeeded || duplicateShopStepNeeded;
            if (showTutorial)
            {
                // Disable all buttons during tutorial except the ones of the tutorial 
                View.InfoBtn.IsTouchable
                    = View.CloseBtn.IsTouchable
                    = View.BuyBtn.IsTouchable
                    = _shopBtnView.StoreBtn.IsTouchable
                    = false;

                SetAlbumButtonsTouchable(false);
                SetPackButtonsTouchable(false);

                // The tutorial view gets int.MaxValue draw order so it sits above every popup
                // node. It is added on the game context through ContextMarshaller.
                _tutorialView = _viewFactory.CreateView<AlbumHlTutorialTutorialViewBase>();
                _tutorialView.DrawOrder = int.MaxValue;
                ContextMarshaller.MarshalAsync(View.Game, () => View.TutorialHolder.AddChild(_tutorialView));

                var tutorial = new TutorialConfiguration(_tutorialView)
                    .WithMainNode(_tutorialView.Tutorial)
                    .WithOperation(Operation);

                if (firstPackTutorialNeeded)
                {
                    // First tutorial step, with a timeout of 20.
                    tutorial.AddStep("tutorial_1", null)
                        .WithTimeout(20);

                    // Only pack 0 is clickable during this step. If the player does nothing within
                    // CollectStepDuration, the timeout opens Pack1 itself, passing no button.
                    tutorial.AddStep("tutorial_2", "tutorial_2_end")
                        .WithName(CollectFirstPackStep)
                        .WithTimeout(CollectStepDuration, () => PackClicked(AlbumV6PackType.Pack1, true, null))
                        .WithEnterAction(() => View.Pack_0_btn.IsTouchable = true)
                        .WithExitAction(() => View.Pack_0_btn.IsTouchable = false);
                }

                if (secondPackTutorialNeeded)
                    tutorial.AddStep("tutorial_3", "tutorial_3_end")
                        .WithName(CollectSecondPackStep)
                        .WithTimeout(CollectStepDuration, () => PackClicked(AlbumV6PackType.Pack2, true, null))
                        .WithEnterAction(() => View.Pack_1_btn.IsTouchable = true)
                        .WithExitAction(() => View.Pack_1_btn.IsTouchable = false);

                // When the duplicate-shop tutorial is needed, three steps follow: shop, info and
                // close. Each step enables only its own button while active and disables it on
                // exit.
                if (duplicateShopStepNeeded)
                {
                    tutorial.AddStep("tutorial_4", "tutorial_4_end")
                        .WithName(DuplicateShopStep)
                        .WithTimeout(TutorialStepDuration, DuplicateShopClicked)
                        .WithEnterAction(() => _shopBtnView.StoreBtn.IsTouchable = true)
                        .WithExitAction(() => _shopBtnView.StoreBtn.IsTouchable = false);

                    tutorial.AddStep("tutorial_8", "tutorial_8_end")
                        .WithName(InfoStep)
                        .WithTimeout(TutorialStepDuration)
                        .WithEnterAction(() => View.InfoBtn.IsTouchable = true)
                        .WithExitAction(() => View.InfoBtn.IsTouchable = false);
                    
                    tutorial.AddStep("tutorial_9", "tutorial_9_end")
                        .WithName(CloseStep)
                        .WithTimeout(TutorialStepDuration)
                        .WithEnterAction(() => View.CloseBtn.IsTouchable = true)
                        .WithExitAction(() => View.CloseBtn.IsTouchable = false);
                }

                // When all steps finish, OnCompleteTutorial makes the buttons touchable again and
                // starts the joker flow.
                tutorial.OnComplete(OnCompleteTutorial);

                _tutorial = new TutorialRunner(tutorial);
                await _tutorial.Start().ConfigureAwait(false);
                _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.Tutorial);
            }
            else
            {
                // The empty runner lets later handlers call _tutorial without checks. Without a
                // tutorial, the joker flow starts at once.
                _tutorial = new EmptyTutorialRunner();
                await UseJokerCardIfNeeded().ConfigureAwait(false);
            }

            if (!string.IsNullOrEmpty(CollectedPackType))
            {
                // The value is cleared before SetupPacks, so the packs are drawn as ordinary packs
                // after the collect animation.
                await View.CollectPack(CollectedPackType).ConfigureAwait(false);
                CollectedPackType = null;
                View.SetupPacks(_albumManager.State?.Packs, CollectedPackType);
            }

            // Checks whether all albums were already rewarded when the popup opens, and if so runs
            // the challenge reward flow.
            await RewardChallengeIfNeeded().ConfigureAwait(false);
        }

        /// <summary>
        /// Runs only when the joker balance is positive. It disables every button except the album
        /// buttons, so the only input that continues is an album click, which completes the choice.
        /// The finally block sets those buttons back to true, whatever state they had before.
        /// Passing false skips the introductory joker popup.
        /// </summary>
        private async Task UseJokerCardIfNeeded(bool showUseJokerPopup = true)
        {
            if (_albumManager.State.BalanceJokerCard > 0)
            {
                _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.JokerFlowStarted);
                try
                {
                    View.CloseBtn.IsTouchable
                        = View.InfoBtn.IsTouchable
                        = View.BuyBtn.IsTouchable
                        = View.Pack_0_btn.IsTouchable
                        = View.Pack_1_btn.IsTouchable
                        = View.Pack_2_btn.IsTouchable
                        = View.Pack_3_btn.IsTouchable
                        = View.Pack_4_btn.IsTouchable
                        = _shopBtnView.StoreBtn.IsTouchable
                        = false;

                    if (showUseJokerPopup)
                        await Operation.Context.StartChildOperation<AlbumV6UseJokerPopupOperation>().ConfigureAwait(false);

                    await ChooseAlbumForJoker().ConfigureAwait(false);
                }
                finally
                {
                    View.CloseBtn.IsTouchable
                        = View.InfoBtn.IsTouchable
                        = View.BuyBtn.IsTouchable
                        = View.Pack_0_btn.IsTouchable
                        = View.Pack_1_btn.IsTouchable
                        = View.Pack_2_btn.IsTouchable
                        = View.Pack_3_btn.IsTouchable
                        = View.Pack_4_btn.IsTouchable
                        = _shopBtnView.StoreBtn.IsTouchable
                        = true;
                }
            }
            
        }

        private async Task ChooseAlbumForJoker()
        {
            // Fades completed albums and shows the blackout, then waits until RegularAlbumClicked
            // sets a result. The chosen index itself is not read here.
            FadeCompletedAlbums(true);
            View.blackoutJoker_blackout_show();

            _chooseAlbumForJokerTaskSource = new TaskCompletionSource<int>();
            await _chooseAlbumForJokerTaskSource.Task.ConfigureAwait(false);
            
            FadeCompletedAlbums(false);
            View.blackoutJoker_blackout_hide();
        }

        private void FadeCompletedAlbums(bool fade)
        {
            // Albums and AlbumButtons are matched by index, so both lists must have the same order
            // and length.
            var albums = _albumManager.State?.Albums;
            for (var i = 0; i < albums.Count; i++)
            {
                var album = albums[i];
                var albumBtn = View.AlbumButtons[i];

                // Example: an album with an unopened card has its button lifted to int.MaxValue
                // draw order while fading, and gets draw order i back afterwards. A fully opened
                // album keeps its draw order but becomes untouchable while fading.
                if (album.Cards.Any(card => card != null && card.Opened == false))
                    albumBtn.DrawOrder = fade ? int.MaxValue : i;
                else
                    albumBtn.IsTouchable = !fade;
            }
        }
        
        private void ShowDuplicatesTooltip()
        {
            // Skipped while any tutorial is needed or once the tooltip was seen. It appears only
            // when no card in any album is opened and the store balance is above 0. A null
            // DuplicateInfo makes the comparison false.
            if (_albumManager.IsTutorialNeeded()) return;
            if (_albumManager.DuplicateBalanceMovedSeen) return;

            var moveDuplicateAllowed = _albumManager.State.Albums.SelectMany(a => a.Cards)
                   .All(c => c.Opened == false) && _albumManager.State.DuplicateInfo?.StoreBalance > 0;

            if (moveDuplicateAllowed)
            {
                _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.TooltipShown, "duplicates_moved_from_previous_cycle");
                _duplicateBalanceMovedShown = true;
                _shopBtnView.tooltip_tooltip_show();
                // The seen flag is stored through the manager. RewardChallengeIfNeeded resets it
                // to false so the tooltip can show again in the next cycle.
                _albumManager.SetDuplicateBalanceMovedSeen(true);
            }
        }

        private void ShowDailyPackTooltip()
        {
            if (_albumManager.IsTutorialNeeded()) return;
            if (_duplicateBalanceMovedShown) return;

            // A free pack is available once the remaining time reaches zero or below.
            if(_albumManager.TimeToFreeGift.TotalSeconds <= 0)
            {
                _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.TooltipShown, "daily_free_pack_available");
                _shopBtnView.tooltip_tooltip_freePack_show();
            }
        }

        /// <summary>
        /// Adds one jump animation for each pack type with a count above 0, staggered by
        /// PackShakeInterval. They run in parallel after a delay of 500. Example: with only Pack2
        /// and Pack4, Pack2 jumps at once and Pack4 jumps after 700.
        /// </summary>
        private void ShakeAvailablePacks()
        {
            if (_albumManager.IsTutorialNeeded()) return;

            var actions = new List<AbstractAction>();

            if ((_albumManager.State?.Packs).GetPackCount(AlbumV6PackType.Pack1) > 0)
                actions.Add(new FuncIntervalAction(async () =>
                {
                    // Returns the button to "up", waits for the jump to end, and then sets "up"
                    // again so it rests idle.
                    View.Pack_0_btn.SendEventIfNeeded("up");
                    await View.Pack_0_btn.SendEventAndWait("jump").ConfigureAwait(false);
                    View.Pack_0_btn.SendEventIfNeeded("up");
                }, true));

            if ((_albumManager.State?.Packs).GetPackCount(AlbumV6PackType.Pack2) > 0)
                actions.Add(new SequenceAction(new EmptyIntervalAction(PackShakeInterval * actions.Count), new FuncIntervalAction(async () =>
                {
                    View.Pack_1_btn.SendEventIfNeeded("up");
                    await View.Pack_1_btn.SendEventAndWait("jump").ConfigureAwait(false);
                    View.Pack_1_btn.SendEventIfNeeded("up");
                }, true)));

            if ((_albumManager.State?.Packs).GetPackCount(AlbumV6PackType.Pack3) > 0)
                actions.Add(new SequenceAction(new EmptyIntervalAction(PackShakeInterval * actions.Count), new FuncIntervalAction(async () =>
                {
                    View.Pack_2_btn.SendEventIfNeeded("up");
                    await View.Pack_2_btn.SendEventAndWait("jump").ConfigureAwait(false);
                    View.Pack_2_btn.SendEventIfNeeded("up");
                }, true)));

            if ((_albumManager.State?.Packs).GetPackCount(AlbumV6PackType.Pack4) > 0)
                actions.Add(new SequenceAction(new EmptyIntervalAction(PackShakeInterval * actions.Count), new FuncIntervalAction(async () =>
                {
                    View.Pack_3_btn.SendEventIfNeeded("up");
                    await View.Pack_3_btn.SendEventAndWait("jump").ConfigureAwait(false);
                    View.Pack_3_btn.SendEventIfNeeded("up");
                }, true)));

            if ((_albumManager.State?.Packs).GetPackCount(AlbumV6PackType.Pack5) > 0)
                actions.Add(new SequenceAction(new EmptyIntervalAction(PackShakeInterval * actions.Count), new FuncIntervalAction(async () =>
                {
                    View.Pack_4_btn.SendEventIfNeeded("up");
                    await View.Pack_4_btn.SendEventAndWait("jump").ConfigureAwait(false);
                    View.Pack_4_btn.SendEventIfNeeded("up");
                }, true)));

            if (actions.Any())
            {
                _packShakeActionActivator.Action = new SequenceAction(new EmptyIntervalAction(500), new ParallelAction(actions));
                _packShakeActionActivator.Start();
            }
        }

        private async Task InfoClicked()
        {
            // After the info popup closes, InfoStep is finished. This is how the tutorial's info
            // step moves on.
            using (_tutorial.SuspendTimers())
            {
                _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.Info);
                await Operation.Context.StartChildOperation<AlbumV6InfoOperation>().ConfigureAwait(false);
                await _tutorial.FinishStep(InfoStep).ConfigureAwait(false);
            }
        }

        private async Task BuyClicked()
        {
            // Logs the buy under the PersonalOffer popup name. It returns without buying if State
            // is not loaded.
            _albumClientEvents.PopupEvent(AlbumV6PopupName.PersonalOffer, AlbumV6PopupEventValue.Buy);

            var state = _albumManager.State;
            if (state == null)
                return;

            // A spinner covers the purchase. The purchase status is not checked: the view is
            // redrawn and the joker flow runs in every case.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await PurchaseGame(state.PaymentOptionWrapper.PaymentOption);
            }

            SetupView();
            await UseJokerCardIfNeeded().ConfigureAwait(false);
        }
        
        private async Task<PaymentStatus> PurchaseGame(PaymentOptionBase paymentOption)
        {
            // A success handler and an analytics object stay active only for the duration of the
            // purchase call, because both are disposed when it returns. The State's wrapper Source
            // and the option Id are passed along with the option.
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(AlbumV6PurchaseSuccessHandler)))
            using (new SimplePaymentOptionPaymentAnalytics("album_headline_v6", "album_purchase", "ALBUM_", paymentOption, _paymentService, _analyticsService, _fbLogger))
                return await _paymentService.Purchase(
                                    paymentOption,
                                    _albumManager.State.PaymentOptionWrapper.Source,
                                    paymentOption.Id
                                ).ConfigureAwait(false);
        }

        private void SetupView()
        {
            // Redraws the title, total reward, packs and each album by index. If State is null, it
            // draws no albums and a reward of 0.
            var albums = _albumManager.State?.Albums ?? new List<AlbumHLDTO>();
            View.titleTxtRoom_1_titleTxt_active();
            View.TotalWinTxt.Text = NumberFormatter.Format(_albumManager.State?.Reward ?? 0);
            View.SetupPacks(_albumManager.State?.Packs, CollectedPackType);
            for (int i = 0; i < albums.Count; i++)
                View.SetupAlbum(i, albums[i]);
        }

        private async Task PackClicked(AlbumV6PackType v6PackType, bool needReward, ButtonNode packBtn)
        {
            // A click that arrives during an unpack is ignored rather than queued.
            if (IsUnpacking) return;

            IsUnpacking = true;

            using (_tutorial.SuspendTimers())
            {
                // Hides the current tutorial step so the bubble does not overlap the unpack
                // animation.
                await _tutorial.HideCurrentStep().ConfigureAwait(false);
                try
                {
                    try
                    {
                        // counter is the 1-based number of the pack being opened in this run.
                        // Together with the remaining count, it tells the view which pack of how
                        // many is showing.
                        var counter = 1;

                        Log.Info("Clicked Pack {0}", v6PackType.GetDescription());

                        // Baseline duplicate balance, compared in ProcessDuplicates once this pack
                        // type runs out.
                        var lastDuplicateInfo = _albumManager.State?.DuplicateInfo;

                        while (true)
                        {
                            // Events stay blocked around the server call and the redraws. They are
                            // lifted only for AnimateUnpacking, so the next-card click can reach
                            // the view.
                            View.BlockEvents = true;
                            View.noPacksTooltip_noPacksTooltip_empty_Sync(true);

                            var packCount = (_albumManager.State?.Packs).GetPackCount(v6PackType);

                            // With no packs left, the button shakes and then returns to idle after
                            // 340. A tooltip named after the enum's integer value opens. The pack
                            // tutorial is still marked done, and the loop ends.
                            if (packCount == 0)
                            {
                                if(packBtn != null)
                                {
                                    packBtn.SendEventIfNeeded("up");
                                    packBtn.SendEventIfNeeded("shake");
                                    //Wait 0.34s to idle anim
                                    GameTimer.Wait(340).ContinueWith(_ => packBtn.SendEventIfNeeded("up"));
                                }
                                var tooltipState = $"noPacksTooltip_{(int)v6PackType}";
                                View.NoPacksTooltip.SendEventIfNeeded(tooltipState);
                                _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.TooltipShown, $"no_packs_tooltip_{v6PackType.GetDescription()}");
                                await SetPackTutorialCompleted().ConfigureAwait(false);
                                break;
                            }

                            // Lowers the count on the button before the server call. Example: 3
                            // shown becomes 2.
                            if (packBtn != null)
                                View.SetupPack(packBtn, --packCount);

                            var unpackResult = await _albumManager.Unpack(v6PackType).ConfigureAwait(false);
                            await SetPackTutorialCompleted().ConfigureAwait(false);

                            View.BlockEvents = false;

                            var showNextButton = !_tutorial.IsRunning();
                            // Total passed to the animation: the packs opened so far plus those
                            // still left, minus one if the scratch game reports this same pack
                            // type. Example: counter 1 with 2 left gives 3, or 2 with such a
                            // scratch game.
                            packCount = counter + (_albumManager.State?.Packs).GetPackCount(v6PackType);
                            packCount = unpackResult?.UnPackInfoDTO?.ScratchGameInfo?.PackType == v6PackType.GetDescription()
                                ? packCount - 1
                                : packCount;
                            await AnimateUnpacking(v6PackType, unpackResult?.UnPackInfoDTO, showNextButton, packCount, counter).ConfigureAwait(false);

                            View.BlockEvents = true;

                            SetupView();

                            // Duplicate progress is animated once per run, when this type reaches
                            // zero. The baseline then moves on so the next run starts from the new
                            // balance.
                            if ((_albumManager.State?.Packs).GetPackCount(v6PackType) == 0)
                            {
                                await ProcessDuplicates(lastDuplicateInfo, unpackResult?.AlbumHLBoardDTO?.DuplicateInfo).ConfigureAwait(false);
                                lastDuplicateInfo = _albumManager.State?.DuplicateInfo;
                            }

                            await RewardAlbumsIfNeeded().ConfigureAwait(false);

                            // needReward is false when called from DuplicateAllPacksIfNeeded,
                            // which already runs inside RewardChallengeIfNeeded. This keeps the
                            // challenge reward from starting again inside itself.
                            if (needReward)
                                await RewardChallengeIfNeeded().ConfigureAwait(false);

                            SetupView();

                            counter++;

                            // Keeps opening the same pack type only while no tutorial runs, the
                            // popup is still open and packs of that type remain.
                            if (!_tutorial.IsRunning() && !Operation.IsCompleted && (_albumManager.State?.Packs).GetPackCount(v6PackType) > 0)
                                continue;
                            else
                                break;
                        }
                    }
                    catch (ServerException e)
                    {
                        // Server, parse and connection failures are logged and end the loop as
                        // they are. Only BaseCrmException below reloads state from the manager and
                        // redraws.
                        Log.Error("Exception on unpacking", e);
                    }
                    catch (ParseException e)
                    {
                        Log.Error("Exception on collecting box", e);
                    }
                    catch (NoInternetException e)
                    {
                        Log.Error("Exception on collecting box", e);
                    }
                    catch (BaseCrmException e)
                    {
                        Log.Error("Exception on collecting box", e);

                        await _albumManager.Refresh().ConfigureAwait(false);
                        SetupView();
                    }
                }
                finally
                {
                    // Clears leftover duplicate cards and unblocks events. It then finishes
                    // whichever collect step is running, with the first step taking precedence.
                    // IsUnpacking is cleared last so no click slips in earlier.
                    View.ClearDuplicateHolder();
                    View.BlockEvents = false;

                    if (_tutorial.IsRunning(CollectFirstPackStep))
                        await _tutorial.FinishStep(CollectFirstPackStep).ConfigureAwait(false);
                    else if (_tutorial.IsRunning(CollectSecondPackStep))
                        await _tutorial.FinishStep(CollectSecondPackStep).ConfigureAwait(false);

                    IsUnpacking = false;
                }
            }
        }

        private async Task SetPackTutorialCompleted()
        {
            // Marks only one key per call. The first unpack completes firstPackStep and the next
            // completes secondPackStep.
            if (_albumManager.IsTutorialNeeded("firstPackStep"))
                await _albumManager.SetTutorialCompleted("firstPackStep").ConfigureAwait(false);
            else if (_albumManager.IsTutorialNeeded("secondPackStep"))
                await _albumManager.SetTutorialCompleted("secondPackStep").ConfigureAwait(false);
        }

        public async Task<bool> AnimateUnpacking(AlbumV6PackType v6PackType, UnPackInfoDTO unpackInfo, bool showNextButton, int packCount, int counter)
        {
            // The next-click task is created before the animation starts, so an early click is not
            // missed.
            var nextClickTask = View.InitNextClickTask();
            var newCards = unpackInfo.NewCards ?? new List<CardHLDTO>();
            var newCount = newCards.Count;
            var duplicateCards = unpackInfo.DuplicateCards ?? new List<CardHLDTO>();
            var duplicateCount = duplicateCards.Count;
            // New cards come first and duplicates after. The same order is used in InitCardViews,
            // so scratchIndex points at the matching card view.
            var allCards = newCards.Concat(duplicateCards).ToList();
            var totalCount = newCount + duplicateCount;

            var cardViews = InitCardViews(unpackInfo, false);
            var scratchIndex = GetScratchCardIndex(unpackInfo, allCards);
            // No scratch node is made when there is no scratch game or no matching card.
            var scratchNode = scratchIndex == -1 ? null : _albumViewFactory.CreateScratchCard(allCards[scratchIndex]);

            ContextMarshaller.Marshal(View.Game,
                () => {
                    View.InitCards(cardViews, scratchIndex, scratchNode); 
                });

            BgSoundVolumeDown();

            ContextMarshaller.Marshal(View.Game, () => View.StartUnpackAnimation(v6PackType, showNextButton, totalCount, _tutorial.IsRunning(), packCount, counter));

            // The volume comes back at 3600, just before the 4000 fallback below. That timer is
            // not awaited.
            GameTimer.Wait(3600).ContinueWith(_ => BgSoundVolumeUp());

            // Continues after 4000 or at the next click, whichever comes first.
            var completedTask = await Task.WhenAny(GameTimer.Wait(4000), nextClickTask).ConfigureAwait(false);

            var nextClicked = completedTask == nextClickTask;

            if (nextClicked)
            {
                ContextMarshaller.Marshal(View.Game,
                    () => {
                        // The card state depends on the card count. Ending its enter action jumps
                        // the cards to their final layout when the player skips.
                        var stateId = AlbumV6PopupView.GetCardStatesId(totalCount);
                        var state = View.CardsStates.StateMachine.GetChildState(stateId);
                        state.EnterAction.End();
                    });
            }

            View.BlockEvents = true;

            // With a scratch game, the scratch card flies to the center, the scratch operation
            // runs, and the card flies back. Its node is then disposed, and the packs are redrawn
            // from State.
            if (unpackInfo.ScratchGameInfo != null)
            {
                await View.AnimateScratchCardToCenter(totalCount, scratchIndex).ConfigureAwait(false);
                await Operation.Context.StartChildOperation<AlbumV6ScratchCardOperation>(unpackInfo.ScratchGameInfo, unpackInfo.UpdatedUser).ConfigureAwait(false);
                await View.AnimateScratchCardBack(totalCount, scratchIndex).ConfigureAwait(false);

                if (scratchNode?.Parent != null)
                    ContextMarshaller.Marshal(View.Game, () => scratchNode.Parent.RemoveChild(scratchNode, ComponentRemoveMode.Dispose));

                View.SetupPacks(_albumManager.State?.Packs, CollectedPackType);
            }

            await View.StartFlyCardsBackAnimation(cardViews, newCards, duplicateCards).ConfigureAwait(false);

            View.PackPopups.MarshalEvent("empty");

            return nextClicked;
        }

        private int GetScratchCardIndex(UnPackInfoDTO unpackInfo, List<CardHLDTO> allCards)
        {
            if (unpackInfo.ScratchGameInfo == null) return -1;

            // Returns -1 without a scratch game. Otherwise it returns the first "wild" card, or -1
            // if there is none. Example: new [a, b] and duplicates [wild] give 2.
            return allCards.FindIndex(card => card.Type == "wild" );
        }

        /// <summary>
        /// Builds views for new cards and then duplicates, in the same order AnimateUnpacking uses
        /// for allCards.
        /// </summary>
        public List<Node> InitCardViews(UnPackInfoDTO unpackInfo, bool ignoreScratch)
        {
            var newCards = unpackInfo.NewCards ?? new List<CardHLDTO>();
            var newCount = newCards.Count;
            var duplicateCards = unpackInfo.DuplicateCards ?? new List<CardHLDTO>();
            var duplicateCount = duplicateCards.Count;

            var cardViews = new List<Node>();

            for (int i = 0; i < newCount; i++)
                cardViews.Add(_albumViewFactory.InitCardView(newCards[i], true));

            for (int i = 0; i < duplicateCount; i++)
                cardViews.Add(_albumViewFactory.InitCardView(duplicateCards[i], true));

            return cardViews;
        }

        private async Task ProcessDuplicates(DuplicateHLDTO lastDuplicateInfo, DuplicateHLDTO duplicateInfo)
        {
            // Does nothing if either balance is missing. It also returns when the balance did not
            // change and the view counts no duplicates. Example: old 40 and new 55 go on to the
            // animation.
            if (lastDuplicateInfo?.StoreBalance == null
                || duplicateInfo?.StoreBalance == null)
                return;

            var oldProgress = lastDuplicateInfo.StoreBalance.Value;
            var progress = duplicateInfo.StoreBalance.Value;

            if (progress == oldProgress && View.DuplicateCounter == 0)
                return;

            // In the second pack tutorial, that step finishes first, followed by a pause of 1000.
            if (_tutorial.IsRunning(CollectSecondPackStep))
            {
                await _tutorial.FinishStep(CollectSecondPackStep).ConfigureAwait(false);
                await GameTimer.Wait(1000).ConfigureAwait(false);
            }
            // The card holder animation runs only while its states are visible. It is followed by
            // a refresh of the shop balance label.
            if (!View.TutorialCardHolderStates.Hidden)
            {
                View.TutorialCardHolderStates.MarshalEvent("cardHolder_default");
                await View.TutorialCardHolderStates.SendEventAndWait("cardHolder_anim", true).ConfigureAwait(false);
                SetupShopBtn();
            }

            View.ClearDuplicateHolder();

            await GameTimer.Wait(1000).ConfigureAwait(false);
        }

        private async Task<bool> RewardChallengeIfNeeded()
        {
            var state = _albumManager.State;
            // Runs once per challenge: State not yet rewarded, and every album rewarded. With an
            // empty album list, All returns true.
            if (state != null
                && state.Rewarded != true
                && state.Albums.All(al => al.Rewarded == true))
            {
                await _albumManager.SeeAlbums(state.Albums.Select(e => e.Id.GetValueOrDefault()).ToList());
                
                // Opens every remaining pack before the challenge reward is claimed.
                await DuplicateAllPacksIfNeeded().ConfigureAwait(false);

                var challengeRewardResponse = await _albumManager.RewardChallenge()
                    .ConfigureAwait(false);

                // Resets the seen flag so ShowDuplicatesTooltip at the end can report the balance
                // carried into the new cycle.
                await _albumManager.SetDuplicateBalanceMovedSeen(false).ConfigureAwait(false);

                await Operation.Context.StartChildOperation<RewardAlbumV6ChallengeOperation>(challengeRewardResponse).ConfigureAwait(false);

                // Reloads state after the reward, then rebuilds the buy button, album covers and
                // view for the new cycle before the play-again popup.
                await _albumManager.Refresh().ConfigureAwait(false);
                await SetupBuyBtn();
                var albums = _albumManager.State?.Albums ?? new List<AlbumHLDTO>();
                View.InitAlbums(albums.Select(_albumViewFactory.CreateCover).ToList());
                SetupView();

                await Operation.Context.StartChildOperation<AlbumV6PlayAgainPopupOperation>().ConfigureAwait(false);

                ShowDuplicatesTooltip();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the first pack type with a count above 0, and repeats until no pack has a nonzero
        /// count. The state's type description is turned back into the enum. IsUnpacking is reset
        /// before each call, since this can run inside an outer PackClicked that still holds the
        /// guard.
        /// </summary>
        private async Task DuplicateAllPacksIfNeeded()
        {
            var lastDuplicateInfo = _albumManager.State?.DuplicateInfo;
            try
            {
                View.BlockEvents = true;
                while (true)
                {
                    var statePacks = _albumManager.State?.Packs;
                    if (statePacks?.Any(e => e.Count != 0) == true)
                    {
                        IsUnpacking = false;

                        var statePackType = statePacks.FirstOrDefault(e => e.Count > 0)?.Type;

                        var packType = EnumEx.GetValueFromDescription<AlbumV6PackType>(statePackType);
                        await PackClicked(packType, false, null);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            finally
            {
                View.BlockEvents = false;
            }
        }

        private async Task RewardAlbumsIfNeeded()
        {
            // Selects albums whose cards are all opened and that are not yet rewarded, and rewards
            // each one in turn. A null State or album list gives nothing.
            var toReward = _albumManager.State?.Albums?.Where(al => al.Cards.All(card => card.Opened == true) && al.Rewarded != true)
                ?? new List<AlbumHLDTO>();
            foreach (var album in toReward)
            {
                await RewardAlbum(album).ConfigureAwait(false);
            }
        }

        private async Task RewardAlbum(AlbumHLDTO album)
        {
            // A missing album Id is sent as 0. The flag is set only after the reward popup closes.
            var res = await _albumManager.RewardAlbum(album.Id.GetValueOrDefault()).ConfigureAwait(false);
            await Operation.Context.StartChildOperation<RewardAlbumV6PopupOperation>(album, res).ConfigureAwait(false);
            _albumRewarded = true;
        }

        private async Task RegularAlbumClicked(int albumIndex)
        {
            var albums = _albumManager.State?.Albums;
            if (albums == null)
                return;
            
            // While a joker choice is pending, the click completes it with this index. The album
            // view still opens afterwards.
            if (_chooseAlbumForJokerTaskSource != null && !_chooseAlbumForJokerTaskSource.Task.IsCompleted)
            {
                _chooseAlbumForJokerTaskSource.SetResult(albumIndex);
            }

            var viewAlbumOperation = await Operation.Context.StartChildOperation<ViewAlbumV6Operation>(albums, albumIndex).ConfigureAwait(false);
            // The album view's result replaces the flag, including a false from an earlier true.
            _albumRewarded = viewAlbumOperation.AlbumRewarded;

            // RewardChallengeIfNeeded redraws the view itself, so SetupView is needed only when no
            // challenge was rewarded.
            var challengeRewarded = await RewardChallengeIfNeeded().ConfigureAwait(false);
            if (!challengeRewarded)
                SetupView();

            // After a challenge reward, the joker flow shows its intro popup. Otherwise it goes
            // straight to album selection.
            UseJokerCardIfNeeded(challengeRewarded).ConfigureAwait(false);
        }

        private async Task CloseClicked()
        {
            // In the close tutorial step, a click only finishes that step and the popup stays
            // open. During any other step it is ignored.
            if (_tutorial.IsRunning(CloseStep))
            {
                await _tutorial.FinishStep(CloseStep).ConfigureAwait(false);
            }
            else if (!_tutorial.IsRunning())
            {
                _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.Closed);
                Operation.Complete(VoidType.Value);
                await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Read from client properties each time, with 2000 as the default.
        /// </summary>
        private int TutorialStepDuration => _clientProperties.Get<int>("albumHeadline.tutorial.stepDuration", 2000);

        private int CollectStepDuration => 5000;

        public bool IsUsingJoker => _albumManager.State?.BalanceJokerCard > 0;

        private async Task OnCompleteTutorial()
        {
            View.InfoBtn.IsTouchable
                = View.BuyBtn.IsTouchable
                = _shopBtnView.StoreBtn.IsTouchable
                = View.CloseBtn.IsTouchable
                = true;

            SetAlbumButtonsTouchable(true);
            SetPackButtonsTouchable(true);

            await UseJokerCardIfNeeded().ConfigureAwait(false);
        }

        private async Task SetupBuyBtn()
        {
            // Returns without changes if there is no payment option. The price formatter is
            // prepared for this single option before the price label is set.
            var paymentOption = _albumManager.State?.PaymentOptionWrapper;
            if (paymentOption == null)
                return;

            var item = paymentOption.PaymentOption;
            await _priceFormatter.Prepare(new List<PaymentOptionBase>() {item}, false);
            // The sales percent is only logged here.
            var salesPercent = GetSalesPercent(item) ?? 0f;

            Log.Info("SalesPercent = {0}", salesPercent);

            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, item);
            View.LoyaltyTxt.Text = NumberFormatter.Format(item.ContributionPoints);

            // The item scene is chosen by payment option type. Old holder children are disposed
            // before the new view is added on the view context.
            var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", paymentOption.PaymentOption.Type);
            if (itemView != null)
            {
                itemView.Initialize();
                View.Marshal(() =>
                {
                    View.BoosterHolder.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    View.BoosterHolder.AddChild(itemView);
                });
                _parameterHelper.SetupParameters(paymentOption.PaymentOption.Type, itemView, paymentOption.PaymentOption.ExtraParams);
                // The amount label shows the option's EndValue, shortened and rounded down.
                var albums = NumberFormatter.FormatCoinsShortRoundDown(paymentOption.PaymentOption.EndValue);
                View.Amount.Text = albums;
            }
        }

        private double? GetSalesPercent(PaymentOptionDTO paymentOption)
        {
            // Looks for the "usdMultiplier" parameter on the first "coins" extra item. It returns
            // null if the parameter is missing or fails to parse. Example: 1.5 gives (1.5 − 1) ×
            // 100 = 50.
            var coinsExtra = paymentOption?.ExtraPurchaseItems?.FirstOrDefault(p => p.Type == "coins");
            var multiplierParam = coinsExtra?.Parameters.FirstOrDefault(p => p.Key == "usdMultiplier");
            
            Log.Info("usdMultiplier is set = {0}", multiplierParam != null );

            if (multiplierParam == null)
                return null;

            Log.Info("usdMultiplier.Value = " + multiplierParam.Value);

            if (!DoubleConverter.TryConvert(multiplierParam.Value, out var multiplier))
                return null;

            return (multiplier - 1) * 100;
        }

        protected override void OnStop()
        {
            base.OnStop();
            // The null-conditional covers a stop that happens before OnStartAsync assigned the
            // runner.
            _tutorial?.Dispose();
        }
    }
}
