/*
 * Runs the Halloween feature panel on a slot machine screen. It hooks feature-manager events, view
 * events and one child sub-controller. It also sets up qualifying-bet handling when the feature is
 * enabled, and uses the per-frame view update to check three challenge tooltips. Every tooltip
 * goes through one shared position-based queue. Chip rewards play a candy fly-in animation, and
 * the class builds the bet gauge tooltip that shows bet progress. The constructor registers the
 * panel, OnInitialize and OnInitializeAsync attach handlers and run setup, OnStartAsync shows the
 * opening tooltips, and OnStop undoes the registration and update hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.FeaturePlugins.Halloween.UI;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.FeaturePlugins.Halloween.Slots
{
    /// <summary>
    /// Panel controller for one game operation. It shares _qbBehavior and _qbInitTask between
    /// startup and later InfoUpdated events, and keeps challenge-tooltip state across view updates.
    /// </summary>
    public class HalloweenSlotPanelController : CompositeController<GameOperation, HalloweenSlotPanel>, IQualifyingBetSupport, IBetGaugeProvider, IPanelTooltipsSupport, IFeatureNameHolder, IIndicatorsPositionsSupport, IIndicatorCollapseBehavior, ISlotPanel, ISpinPauseProcessor
    {
        #region Private fields
        private readonly IHalloweenManager _halloweenManager;
        private readonly IClientProperties _clientProperties;
        private readonly IHalloweenClientEvents _headlineClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;
        private readonly IFeatureTooltipFactory _featureTooltipFactory;
        /// <summary>
        /// Assigned in OnInitializeAsync, so members that read it, such as OnStartAsync and the bet
        /// gauge, depend on initialization having run first.
        /// </summary>
        private SlotSession _slotSession;
        /// <summary>
        /// Stays null until InitializeQb runs with the manager enabled; OnUpdate and InfoUpdated
        /// both test it for null.
        /// </summary>
        private QualifyingBetBehavior _qbBehavior;
        /// <summary>
        /// Keeps the running setup task so InfoUpdated can tell whether a setup is still in flight.
        /// </summary>
        private Task _qbInitTask;
        private readonly BetGaugeShower _betGaugeShower;
        private readonly PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        private bool _tooltipsEnabled = true;
        /// <summary>
        /// Challenge that was active on the previous update; TryToShowEndChallengeTooltip compares
        /// it with the current one to spot a challenge that has just ended.
        /// </summary>
        private CashInVegasStepDTO _lastActiveChallenge = null;
        private BaseSlotGame _slotGame;
        /// <summary>
        /// These three flags stop each async tooltip check from overlapping with itself when
        /// updates arrive faster than its awaits finish.
        /// </summary>
        private bool _showingFirstChallengeTooltip = false;
        private bool _showingBeforeEndChallengeTooltip = false;
        private bool _showingEndedChallengeTooltip = false;
        /// <summary>
        /// Set by AnimateCurrency, whose wait races this source's task against a timer.
        /// </summary>
        private TaskCompletionSource<bool> _animationTaskCompletionSource = null;
        #endregion

        #region Ctors
        public HalloweenSlotPanelController(HalloweenSlotPanel view,
                                            GameOperation operation, 
                                            IHalloweenManager halloweenManager,
                                            IClientProperties clientProperties,
                                            IHalloweenClientEvents headlineClientEvents,
                                            IViewFactory viewFactory,
                                            IQualifyingBetService qualifyingBetService,
                                            IPanelTooltipBehaviour panelTooltipBehaviour,
                                            IIndicatorCollapseManager indicatorCollapseManager,
                                            IndicatorsPositionsBehaviour ipBehaviour,
                                            IFeatureTooltipFactory featureTooltipFactory)
            : base(view, operation)
        {
            _halloweenManager = halloweenManager;
            _clientProperties = clientProperties;
            _headlineClientEvents = headlineClientEvents;
            _viewFactory = viewFactory;
            _qualifyingBetService = qualifyingBetService;
            _panelTooltipBehaviour = panelTooltipBehaviour;
            _indicatorCollapseManager = indicatorCollapseManager;
            _ipBehaviour = ipBehaviour;
            _featureTooltipFactory = featureTooltipFactory;
            // Both services come from the game's slot service container, so GameView must be a
            // BaseSlotGame or the cast throws.
            _betGaugeShower = ((BaseSlotGame)Operation.GameView).SlotServiceContainer.GetService<BetGaugeShower>();
            _tooltipQueue = ((BaseSlotGame)Operation.GameView).SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            // Paired with RemovePanelRegistration in OnStop.
            _panelTooltipBehaviour.RegisterPanel(this);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// A new list is built on every read, and it always holds the single
        /// HalloweenPanelSubController registration.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                List<CompositeChildRegistration> lst = new List<CompositeChildRegistration>();
                lst.Add(new CompositeChildRegistration(typeof(HalloweenPanelSubController), true));
                return lst;
            }
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);
            _slotGame = (BaseSlotGame)Operation.GameView;
            _slotSession = _slotGame.SlotServiceContainer.GetService<SlotSession>();

            // The task is stored before it is awaited, so an InfoUpdated event that arrives during
            // this await sees an unfinished task and skips its own setup.
            _qbInitTask = InitializeQb();
            await _qbInitTask;

            // The collapse attempt waits until qualifying-bet setup has finished.
            _indicatorCollapseManager.TryToCollapseIndicator(this);
        }

        private async Task InitializeQb()
        {
            // When the manager is disabled, nothing is created and _qbBehavior stays null, so a
            // later InfoUpdated can retry the setup.
            if (_halloweenManager.Enabled)
            {
                await _halloweenManager.RefreshBetChancesForChips().ConfigureAwait(false);
                BaseSlotGame baseSlotGame = (BaseSlotGame)Operation.GameView;
                SolrivexGameResourcesProvider gameResources = baseSlotGame.SlotServiceContainer.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
                // The as-cast gives null for other provider types; then no tooltip view is added,
                // but the qualifying-bet behavior is still created.
                if (gameResources is not null && !gameResources.IsCustomHud)
                {
                    HalloweenHlTooltipViewBase slot = _viewFactory.CreateView<HalloweenHlTooltipViewBase>();
                    slot.DrawOrder = 849;
                    slot.Initialize();
                    // The node change is marshalled onto the game's context, and the slot is
                    // attached under the node with id "hudMovingNode".
                    ContextMarshaller.Marshal(View.Game, () => Operation.GameView.FindById("hudMovingNode").AddChild(slot));
                }
                // Created last, after the chip bet chances are refreshed, so OnUpdate only starts
                // syncing the button once the refresh is done.
                _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupActionEventHandler<ChipReceivedArgs>(
                action => _halloweenManager.ChipReceived += action,
                action => _halloweenManager.ChipReceived -= action,
                ChipReceived);
            
            SetupActionEventHandler<bool>(
                action => _halloweenManager.InfoUpdated += action,
                action => _halloweenManager.InfoUpdated -= action,
                InfoUpdated);
            
            SetupActionEventHandler(
                action => View.AnimationCompleted += action,
                action => View.AnimationCompleted -= action,
                AnimationCompleted);

            SetupActionEventHandler(
                action => View.arrowBtnClicked += action,
                action => View.arrowBtnClicked -= action,
                CollapseRestoreClicked);

            // The child is fetched after base.OnInitialize, and the lambdas below capture this one
            // instance.
            HalloweenPanelSubController subController = GetChild<HalloweenPanelSubController>();
            SetupActionEventHandler<int, int>(
                action => subController.AfterClick += action,
                action => subController.AfterClick -= action,
                AfterClick);
            // When the sub-controller's feature closes, the keep-track tooltip is tried again; the
            // bool it returns is ignored here.
            SetupEventHandler(
                action => subController.FeatureClosed += action,
                action => subController.FeatureClosed -= action,
                TryShowKeepTrackTooltip);
            _ipBehaviour.Init(Operation, View, this);
            // Attached directly rather than through SetupActionEventHandler, which is why OnStop
            // detaches it by hand.
            View.OnUpdate += OnUpdate;
        }
        
        /// <summary>
        /// Async void event handler. Exceptions from InitializeQb are not observed by the caller.
        /// An InfoUpdated event that comes while an earlier setup is still running is skipped.
        /// </summary>
        private async void InfoUpdated(bool chipsCollected)
        {
            // Setup runs only when no behavior exists yet and no earlier setup is pending. For
            // example, if two events arrive while the manager refresh is still awaiting, the
            // second one sees an unfinished task and returns.
            if (_qbBehavior is null && (_qbInitTask == null || _qbInitTask.IsCompleted))
            {
                _qbInitTask = InitializeQb();
                await _qbInitTask.ConfigureAwait(false);
            }
        }

        private void CollapseRestoreClicked()
        {
            // SwitchExpandedState returns the new state, where true means the panel is now
            // expanded; the client event and arrow animation follow that value.
            bool isExpanded = View.SwitchExpandedState();
            if (isExpanded)
            {
                _headlineClientEvents.HeadlinePanel(HalloweenPanelEventValue.Expanded);
                View.arrowBtn_up();
            }
            else
            {
                _headlineClientEvents.HeadlinePanel(HalloweenPanelEventValue.Collapsed);
                View.arrowBtn_up2();
            }
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);
            
            bool keepTrackShown = false;
            // The keep-track tooltip is tried first; if it is shown, the spin tooltip below is
            // skipped for this start.
            if (IsEnabled() && _tooltipsEnabled)
            {
                keepTrackShown = await TryShowKeepTrackTooltip().ConfigureAwait(false);
            }
         
            // SessionMachines holds game ids, so the spin tooltip appears at most once per game id
            // for as long as the manager keeps that set. The id is added before the tooltip is
            // queued.
            if (IsEnabled() && !keepTrackShown && _tooltipsEnabled && !_halloweenManager.SessionMachines.Contains(_slotSession.GameId))
            {
                _halloweenManager.SessionMachines.Add(_slotSession.GameId);
                ShowTooltip(() => View.chipsTooltip_show_game_spinTooltip());
            }
        }

        private async Task<bool> TryShowKeepTrackTooltip()
        {
            return await GetChild<HalloweenPanelSubController>().TryToShowKeepTrackTooltip().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Detaching here stops the per-update button sync and the challenge tooltip checks.
            View.OnUpdate -= OnUpdate;
            _panelTooltipBehaviour.RemovePanelRegistration(this);
            _ipBehaviour?.Dispose();
            _qbBehavior?.Dispose();
        }

        #endregion

        private void OnUpdate()
        {
            // The civ button is redrawn every update: the disabled look when the current bet is
            // not qualifying, the normal look otherwise.
            if (_qbBehavior is not null)
            {
                if (_qbBehavior.BetIsNotQb())
                {
                    View.civBtn_dis_Sync(false);
                }
                else
                {
                    View.civBtn_up_Sync(false);
                }
            }

            // All three are async void and run without being awaited; each relies on its own flag
            // to skip calls while a previous run is still awaiting.
            TryToShowFirstChallengeTooltip();
            TryToShowBeforeEndChallengeTooltip();
            TryToShowEndChallengeTooltip();
        }

        private async void TryToShowFirstChallengeTooltip()
        {
            // The flag is cleared in finally, so an exception or an early exit still lets the next
            // update run the check again.
            if (_showingFirstChallengeTooltip) return;
            _showingFirstChallengeTooltip = true;
            try
            {
                CashInVegasStepDTO activeChallengeStep = GetActiveChallengeStep();
                // Because of the short-circuit, FirstTooltipIsShown is only awaited when a
                // challenge is active.
                if (activeChallengeStep is not null && !await _halloweenManager.FirstTooltipIsShown())
                {
                    ShowTooltip(() => View.chipsTooltip_show_miniGame_beatClockTooltip());
                }
            }
            finally 
            {
                _showingFirstChallengeTooltip = false;
            }
        }


        private async void TryToShowBeforeEndChallengeTooltip()
        {
            if (_showingBeforeEndChallengeTooltip) return;
            _showingBeforeEndChallengeTooltip = true;
            try
            {
                CashInVegasStepDTO activeChallengeStep = GetActiveChallengeStep();
                if (activeChallengeStep is not null)
                {
                    TimeSpan timeToEnd = _halloweenManager.GetChallengeRemainTime(activeChallengeStep.MiniGame);
                    // Minutes are rounded up: 61 seconds left gives TotalMinutes 1.0167, Ceiling
                    // 2, so the text reads "2". The text is refreshed on every update, whether or
                    // not a tooltip is shown.
                    View.MinutesText.Text = ((int)Math.Ceiling(timeToEnd.TotalMinutes)).ToString();
                    int showWarningTooltipChallengeInSeconds = _halloweenManager.ShowWarningTooltipChallengeInSeconds;
                    // The warning needs remaining seconds below the configured threshold and the
                    // hurry tooltip not yet shown for the current map index; a null MapIndex
                    // counts as map 0.
                    if (timeToEnd.TotalSeconds < showWarningTooltipChallengeInSeconds &&
                        !await _halloweenManager.HurryTooltipIsShown(_halloweenManager.State.MapIndex.GetValueOrDefault()))
                    {
                        ShowTooltip(() => View.chipsTooltip_show_miniGame_hurryTooltip());
                    }
                }
            }
            finally
            {
                _showingBeforeEndChallengeTooltip = false;
            }
        }

        private async void TryToShowEndChallengeTooltip()
        {
            if (_showingEndedChallengeTooltip) return;
            _showingEndedChallengeTooltip = true;
            try
            {
                CashInVegasStepDTO activeChallengeStep = GetActiveChallengeStep();
                // Catches the moment of change: the last update had an active challenge and this
                // one has none.
                if (_lastActiveChallenge is not null && activeChallengeStep is null)
                {
                    CashInVegasStepDTO lastActiveChallenge = _lastActiveChallenge;
                    // Cleared before the await, so the next update does not handle the same ended
                    // challenge again.
                    _lastActiveChallenge = null;
                    int currentMapIndex = _halloweenManager.State.MapIndex.GetValueOrDefault();
                    // MapProgress minus one gives the zero-based current step: progress 3 gives
                    // step 2, and a null progress gives -1.
                    int currentStepIndex = (int)_halloweenManager.State.MapProgress.GetValueOrDefault() - 1;

                    var miniGameChallenge = lastActiveChallenge.MiniGame;
                    // The challenge counts as passed if the player moved to another map or reached
                    // its step. Example on the same map with the challenge at step 4: progress 5
                    // gives current step 4, and 4 <= 4 means passed, so no tooltip. Progress 3
                    // gives current step 2, so the timer ran out first and the tooltip can show.
                    bool challengePassed = miniGameChallenge.MapIndex.GetValueOrDefault() != currentMapIndex ||
                        miniGameChallenge.StepIndex.GetValueOrDefault() <= currentStepIndex;
                    if (!challengePassed && !await _halloweenManager.EndChallengeTooltipIsShown(currentMapIndex))
                    {
                        ShowTooltip(() => View.chipsTooltip_show_miniGame_ohBooTooltip());
                    }
                }

                // Only a non-null step is remembered, so once a challenge ends the field stays
                // cleared until another one becomes active.
                if (activeChallengeStep is not null)
                {
                    _lastActiveChallenge = activeChallengeStep;
                }
            }
            finally
            {
                _showingEndedChallengeTooltip = false;
            }
        }

        /// <summary>
        /// Returns the first step on the current map that has a mini game of type "challenge"
        /// (exact string match), lies beyond the current step and still has time left. It returns
        /// null when there is no state or no such step.
        /// </summary>
        private CashInVegasStepDTO GetActiveChallengeStep()
        {
            if (_halloweenManager.State == null)
                return null;
            int mapIndex = _halloweenManager.State.MapIndex.GetValueOrDefault();
            var activeMap = _halloweenManager.State.Maps[mapIndex];
            int currentStepIndex = (int)_halloweenManager.State.MapProgress.GetValueOrDefault() - 1;
            return activeMap.Steps.FirstOrDefault(p =>
                p.MiniGame != null &&
                p.MiniGame.StepIndex.GetValueOrDefault() > currentStepIndex &&
                p.MiniGame.Type == "challenge" &&
                _halloweenManager.GetChallengeRemainTime(p.MiniGame).TotalMilliseconds > 0);
        }

        private void AnimationCompleted()
        {
            // Runs both from the view's AnimationCompleted event and at the end of the candy
            // sequence built in ChipReceived, and in each case sets the panel's draw order back to
            // 970.
            View.DrawOrder = 970;
            if (_tooltipsEnabled)
            {
                ShowTooltip(() => View.chipsTooltip_show_game_candyAwaitTooltip());
            }

            //шоб обновить пропсы
            GetChild<HalloweenPanelSubController>().UpdateView(false);
        }

        private void ChipReceived(ChipReceivedArgs chipsInfo)
        {
            // The panel's draw order is lowered while the candy flies, and the candy view sits one
            // below it: 849 - 1 = 848.
            View.DrawOrder = 849;
            HalloweenHlCandyCollectViewBase candyView =
                _viewFactory.CreateView<HalloweenHlCandyCollectViewBase>();
            candyView.DrawOrder = View.DrawOrder - 1;

            ContextMarshaller.Marshal(View.Game, () =>
            {
                // If HolderView is null, the candy view is not added, but its animation is still
                // set up and started below.
                _ipBehaviour.HolderView?.Parent.AddChild(candyView);
            });

            // create animation
            Vector2D startPosition = View.CivBtn.GetNodeCenter();
            // The PiggyCollected flag picks which state of the candy view's mode machine gets the
            // extra movement.
            string stateName = chipsInfo.PiggyCollected ? "indicator_piggy" : "indicator";
            AbstractState childState = candyView.Modes.StateMachine.GetChildState(stateName);
            // Moves the candy from its own position by the offset between the civ button's center
            // and the candy's snowflake holder. It reuses the state's enter action duration so
            // both finish together, and the cast needs that enter action to be an interval action.
            InterpolateIntervalAction<Vector2D> positionAction = new InterpolateIntervalAction<Vector2D>
            {
                StartValue = Vector2D.Zero,
                EndValue = (startPosition - candyView.SnowflakeHolder.TransformModel.Position),
                Duration = ((AbstractIntervalAction)childState.EnterAction).Duration,
                InterpolateFunction = (start, end, progress) => candyView.TransformModel.Position = start + (end - start) * progress
            };
            // Replaces the state's enter action: the original action and the move run in parallel,
            // then a final step disposes the candy view, plays the button animation and calls
            // AnimationCompleted.
            childState.EnterAction = new SequenceAction(
                new ParallelIntervalAction((AbstractIntervalAction)childState.EnterAction, positionAction),
                new FuncIntervalAction(() =>
                {
                    _ipBehaviour.HolderView?.Parent.RemoveChild(candyView, ComponentRemoveMode.Dispose);
                    View.btnAnim_anim_Sync(true);
                    AnimationCompleted();
                }, true)
            );

            // play
            candyView.Candy.SendEvent($"candy_{(int) chipsInfo.ChipType}");
            // Event names use the chip type's integer value, so a chip type with value 2 sends
            // "candy_2". The piggy view gets the same event.
            if (chipsInfo.PiggyCollected)
            {
                candyView.Candy_piggy.SendEvent($"candy_{(int) chipsInfo.ChipType}");
                candyView.Modes_anim_piggy();
            }
            else
            {
                candyView.Modes_anim();
            }

            // Runs straight away, not after the animation ends.
            ShowRegular();
        }

        public void ShowRegular()
        {
            // MiniGameShownLastTime is pushed forward to now plus the mini-game duration; with 300
            // seconds it lands five minutes ahead.
            ResetChallengeTimer();
            // The switch event is sent only when the indicator is in the miniGame or
            // regular_miniGame state.
            if (!View.IndicatorSwitcher.StateIn("miniGame", "regular_miniGame"))
                return;
            View.IndicatorSwitcher.SendEventIfNeeded("miniGame_regular");
        }

        private void ResetChallengeTimer()
        {
            int challengeTimerDurationInSeconds = _halloweenManager.MiniGameDurationInSeconds;
            _halloweenManager.MiniGameShownLastTime = DateTime.Now.AddSeconds(challengeTimerDurationInSeconds);
        }

        private void AfterClick(int mapIndexBefore, int mapIndexAfter)
        {
        }

        #region Implementations
        /// <summary>
        /// Needs all four conditions: the manager is enabled, state is loaded, time remains, and
        /// this machine's id is not in the group of slots with all features disabled.
        /// </summary>
        public bool IsEnabled()
        {
            return _halloweenManager.Enabled && _halloweenManager.State != null 
                   && _halloweenManager.TimeToEnd.TotalSeconds > 0
                   && SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id) == false;
        }

        // IQualifyingBetSupport
        public string QbFeatureName => "halloween";
        public bool QbInCoins => true;

        public double GetQb()
        {
            return _halloweenManager.Qb;
        }

        public double GetQbMultiplier()
        {
            return -1;
        }

        public bool IsBetToastsNeeded()
        {
            // The client property defaults to true when it is not set.
            return IsEnabled() && _clientProperties.Get("halloween.toasts.betToastsEnabled", true);
        }

        /// <summary>
        /// These intervals default to 5 and 10 when the client properties do not set them.
        /// </summary>
        public int UnqualifiedBetToastInterval => _clientProperties.Get("halloween.toasts.unqualifiedBet.interval", 5);
        public int NotMaxBetToastInterval => _clientProperties.Get("halloween.toasts.notMaxBet.interval", 10);

        public void ShowUnqualifiedBetToast()
        {
            ShowTooltip(() => View.chipsTooltip_show_game_raiceBetTooltip());
        }

        public void ShowNotMaxBetToast()
        {
            // The gauge is built with isNotQb false, so it always shows text_0, and it is
            // marshalled onto the game context.
            ContextMarshaller.Marshal(View.Game, () => ShowBetGauge(false));
        }

        public void DisableIndicator()
        {
        }

        public void EnableIndicator()
        {
        }

        // --- ^^ QB override ^^
        
        public void SetTotalQb(double qb)
        {
        }

        public async Task RefreshQb()
        {
            await _halloweenManager.RefreshBetChancesForChips().ConfigureAwait(false);
        }

        #endregion

        #region BetGauge implementation

        private void ShowBetGauge(bool isNotQb)
        {
            _betGaugeShower.ShowTooltip(CreateQbTooltip(isNotQb));
        }

        /// <summary>
        /// The tooltip node is looked up once, when the tooltip is built, so both callbacks use
        /// that node, or do nothing if it was null.
        /// </summary>
        private BetGaugeTooltip CreateQbTooltip(bool isNotQb)
        {
            Node tooltipNode = GetTooltipNode();
            return new BetGaugeTooltip(
                () =>
                {

                    tooltipNode?
                        .FindById<ProgressBarNode>("candyProgress")?
                        .Numeric?
                        .SetValues(0, (float)(_slotSession.CurrentBet.Bet / _slotSession.GetMaxFeatureBet().Bet), 1);

                    // text_1 is shown when the bet is below the qualifying bet, text_0 otherwise.
                    tooltipNode?.FindById("halloweenTooltipStates")?.SendEvent(isNotQb ? "text_1" : "text_0");
                    tooltipNode?.FindById("halloweenTooltip")?.SendEvent("show");
                },
                () =>
                {
                    // The hide step is skipped once the operation has completed.
                    if (!Operation.IsCompleted)
                    {
                        ContextMarshaller.MarshalAsync(View.Game, () =>
                        {
                            tooltipNode?.FindById("halloweenTooltip")?.SendEvent("hide");
                        });
                    }
                },
                "halloween",
                5000,
                long.MaxValue - _halloweenManager.TimeToEnd.Ticks);
        }
        
        private void ShowTooltip(Action show)
        {
            // Every tooltip on this panel goes through the shared queue as a
            // SlotPanelActionTooltip with an empty second callback.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(
                                           this,
                                           show,
                                           () => { },
                                           4000,
                                           2000));
        }

        private Node GetTooltipNode()
        {
            // Finds the first HalloweenHlTooltipViewBase in the game view, or returns null when
            // none has been added, as when InitializeQb skipped it for a custom HUD.
            return Operation.GameView?.FindByType<HalloweenHlTooltipViewBase>()?.FirstOrDefault();
        }

        public BetGaugeTooltip GetGaugeTooltip()
        {
            if (!IsEnabled())
            {
                return null;
            }

            // Example: a total bet of 40 against a qualifying bet of 50 gives true, so the gauge
            // shows text_1.
            bool isNotQb = _slotSession.TotalBet < _halloweenManager.Qb;
            return CreateQbTooltip(isNotQb);
        }

        public string FeatureName => "Halloween";
        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.MiddleLeft;

        public void EnableTooltips()
        {
            _tooltipsEnabled = true;
        }

        public void DisableTooltips()
        {
            _tooltipsEnabled = false;
        }

        public BaseSlotGame SlotGame => _slotGame;

        public string ClientPropertyFeatureName => "halloween";

        public void CollapseIndicator()
        {
            // The collapse runs when the button panel is in neither the default nor the maximize
            // state, or when it is in maximize_bonus. The toggle below is followed by an extra
            // arrowBtn_up2 call.
            if ((!View.BtnPanel.AnyActiveState("default") && !View.BtnPanel.AnyActiveState("maximize")) ||
                View.BtnPanel.AnyActiveState("maximize_bonus"))
            {
                CollapseRestoreClicked();
                View.arrowBtn_up2();
            }
        }

        public async Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams)
        {
            // Without a chip_type entry, the method returns without animating or waiting.
            MapEntryStringValueDTO chipType = currencyParams.FirstOrDefault(par => par.Key == "chip_type");
            if (chipType is null)
            {
                return;
            }

            // -1 is the default passed to TryGetParamInt; when it comes back, no chips are
            // processed.
            int amount = PaymentOptionExtensions.TryGetParamInt("amount", -1, currencyParams);
            if (amount != -1)
            {
                TaskCompletionSource<bool> animationTaskCompletionSource = new TaskCompletionSource<bool>();
                // The local copy means this call keeps waiting on its own source even if a later
                // call replaces the field.
                _animationTaskCompletionSource = animationTaskCompletionSource;

                // The method waits only when ProcessNewChips returns true, and then for whichever
                // comes first: 4000 ms or this call's completion source.
                if (
                    _halloweenManager.ProcessNewChips(chipType.Value, amount, null))
                {
                    // dirty hack for await pause between fly and gauge apper
                    await
                        Task.WhenAny(GameTimer.Wait(4000, CancellationToken.None), animationTaskCompletionSource.Task).ConfigureAwait(false);
                }
            }
        }

        public void FeatureOpenToast()
        {
            _featureTooltipFactory.ShowHeadlineOpenTooltip(View.TooltipPlaceholder, "HEAD_LINE_OPEN",
                                                           "halloween_hl_chips");
        }

        #endregion

        #region ISpinPauseProcessor

        public bool IsUiBlocking => false;

        public bool IsInterrupting => false;

        public async Task<bool> ProcessSpinPause()
        {
            // This fires at most once per round, because HasSpinsInCurrentRound is set before the
            // tooltip is queued. It also needs tooltips enabled and the chips tooltip in its hide
            // state.
            if (_tooltipsEnabled && !_halloweenManager.HasSpinsInCurrentRound &&
                View.ChipsTooltip.AnyActiveStateMarshal("hide_chipsTooltip"))
            {
                _halloweenManager.HasSpinsInCurrentRound = true;
                ShowTooltip(() => View.chipsTooltip_show_game_goodLuckTooltip());
                // false is returned only when the good-luck tooltip has just been queued; every
                // other path returns true.
                return false;
            }
            return true;
        }
        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            // The returned task finishes at once and does no post-processing.
            return () => Task.FromResult(false);
        }
        #endregion
    }
}
