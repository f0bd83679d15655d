/*
 * Drives the XmasMagic feature panel inside a slot game: it shows snowflake progress, a countdown
 * timer, qualifying-bet state and spin-time toasts. It takes its services from the game's slot
 * service container and reacts to events from the feature manager, the view and the game state
 * machine. Setup runs in three stages: initialization builds the qualifying-bet behaviour and the
 * tooltip view, the start stage hooks the state-machine transitions that hide and show the panel,
 * and stop undoes those hooks. A child sub-controller handles the panel content. Snowflake
 * arrivals play a fly-to-panel animation whose completion can be awaited through a shared
 * TaskCompletionSource.
 */
using Autofac;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.FeaturePlugins.XmasMagic.UI;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Shared.Utils;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.XmasMagic.Dto;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Scene;
using ReelEngine.DefaultGame;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Payments;

namespace Solrivex.FeaturePlugins.XmasMagic.Slots
{
    /// <summary>
    /// Panel controller that answers to several slot hosts at once: the qualifying-bet service,
    /// spin pause processing, the bet gauge, panel tooltips, indicator placement and indicator
    /// collapsing.
    /// </summary>
    public class XmasMagicSlotPanelController : CompositeController<GameOperation, XmasMagicSlotPanel>,
        IQualifyingBetSupport,
        ISpinPauseProcessor,
        IBetGaugeProvider,
        IPanelTooltipsSupport,
        IFeatureNameHolder,
        IIndicatorsPositionsSupport,
        IIndicatorCollapseBehavior,
        ISlotPanel
    {
        private readonly IXmasMagicManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IXmasMagicClientEvents _featureClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;
        private readonly IStoredProperties _storedProperties;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IFeatureTooltipFactory _featureTooltipFactory;
        private readonly BaseSlotGame _slotGame;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// These three are resolved once in the constructor from the game's service container and
        /// are never reassigned after that.
        /// </summary>
        private BetGaugeShower _betGaugeShower;
        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        /// <summary>
        /// Assigned in OnInitializeAsync, so anything that reads the current bet or game id needs
        /// initialization to have finished first.
        /// </summary>
        private SlotSession _slotSession;
        /// <summary>
        /// Stays null while the feature is disabled at initialization. InfoUpdated retries creating
        /// it when progress arrives later.
        /// </summary>
        private QualifyingBetBehavior _qbBehavior;
        /// <summary>
        /// Starts as true. It is toggled only through EnableTooltips and DisableTooltips.
        /// </summary>
        private bool _tooltipsEnabled = true;
        /// <summary>
        /// Counts spins since the last "snowflakes available" toast. It is reset to 0 whenever the
        /// feature is off or too few snowflakes are held.
        /// </summary>
        private int _xSnowflakesAvailableSpinCounter = 0;
        private bool _xSnowflakesAvailableTooltipShown;
        private bool _hasSpinsInCurrentRound;
        /// <summary>
        /// Set by AnimateCurrency and completed by SnowflakesReceived, so a caller can wait for the
        /// collect animation to end.
        /// </summary>
        private TaskCompletionSource<bool> _animationTaskCompletionSource;
        private bool _spinUpTooltipShown;
        /// <summary>
        /// Remembers that the indicator was disabled, so the part animation restarts only when the
        /// indicator goes from disabled back to enabled.
        /// </summary>
        private bool _previousDisable;

        public XmasMagicSlotPanelController(
            XmasMagicSlotPanel view,
            GameOperation operation,
            IXmasMagicManager featureManager,
            IClientProperties clientProperties,
            IXmasMagicClientEvents featureClientEvents,
            IViewFactory viewFactory,
            IQualifyingBetService qualifyingBetService,
            IPanelTooltipBehaviour panelTooltipBehaviour,
            IIndicatorCollapseManager indicatorCollapseManager,
            IndicatorsPositionsBehaviour ipBehaviour,
            IStoredProperties storedProperties,
            IFlowCoordinator flowCoordinator,
            IFeatureTooltipFactory featureTooltipFactory
        ) : base(view, operation)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _featureClientEvents = featureClientEvents;
            _viewFactory = viewFactory;
            _qualifyingBetService = qualifyingBetService;
            _panelTooltipBehaviour = panelTooltipBehaviour;
            _indicatorCollapseManager = indicatorCollapseManager;
            _ipBehaviour = ipBehaviour;
            _storedProperties = storedProperties;
            _flowCoordinator = flowCoordinator;
            _featureTooltipFactory = featureTooltipFactory;
            // The cast assumes the operation's game view is a BaseSlotGame. Any other view type
            // makes the constructor throw.
            _slotGame = (BaseSlotGame) Operation.GameView;
            _gameStateMachine = _slotGame.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _betGaugeShower = _slotGame.SlotServiceContainer.GetService<BetGaugeShower>();
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            // Matched by RemovePanelRegistration in OnStop.
            _panelTooltipBehaviour.RegisterPanel(this);
        }

        /// <summary>
        /// A new list is built on every read, and it holds exactly one child: the sub-controller
        /// that GetChild later looks up.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes =>
            new List<CompositeChildRegistration>
            {
                new CompositeChildRegistration(typeof(XmasMagicPanelSubController), true)
            };

        protected override async Task OnInitializeAsync()
        {
            // Base initialization runs first, so the child controllers exist before the QB setup
            // and the later GetChild calls.
            await base.OnInitializeAsync().ConfigureAwait(false);
            var baseSlotGame = (BaseSlotGame) Operation.GameView;
            _slotSession = baseSlotGame.SlotServiceContainer.GetService<SlotSession>();
            await InitializeQb();
        }

        private async Task InitializeQb()
        {
            // When the feature is off, nothing is created and _qbBehavior stays null. InfoUpdated
            // calls this method again once progress arrives.
            if (!_featureManager.Enabled) return;
            var baseSlotGame = (BaseSlotGame) Operation.GameView;
            // The shared tooltip view is added only for a SolrivexGameResourcesProvider without a
            // custom HUD. Otherwise GetTooltipNode finds nothing and the bet-gauge callbacks do
            // nothing.
            if (baseSlotGame.SlotServiceContainer.GetService<IGameResourcesProvider>() is SolrivexGameResourcesProvider
                gameResources && !gameResources.IsCustomHud)
            {
                var tooltips = _viewFactory.CreateView<ChristmasMagic_panelTooltipViewBase>();
                tooltips.DrawOrder = 849;
                tooltips.Initialize();
                // The add runs through ContextMarshaller on the game's context, because this async
                // method may continue on another thread after ConfigureAwait(false).
                ContextMarshaller.Marshal(View.Game, () =>
                    Operation.GameView.FindById("hudMovingNode").AddChild(tooltips));
            }

            _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
            // Sets the starting indicator look from whether the current bet qualifies.
            if (_qbBehavior.BetIsNotQb())
            {
                DisableIndicator();
            }
            else
            {
                EnableIndicator();
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each subscription is given as an add/remove lambda pair, so the helper can attach
            // the handler and later detach it.
            SetupActionEventHandler<SnowflakesReceivedArgs>(
                act => _featureManager.SnowflakesReceived += act,
                act => _featureManager.SnowflakesReceived -= act,
                SnowflakesReceived);

            SetupActionEventHandler(
                act => _featureManager.ProgressUpdate += act,
                act => _featureManager.ProgressUpdate -= act,
                InfoUpdated);

            SetupActionEventHandler(
                act => View.arrowBtnClicked += act,
                act => View.arrowBtnClicked -= act, CollapseRestoreClicked);

            var subController = GetChild<XmasMagicPanelSubController>();
            // When the sub-controller reports the feature closed, the keep-track tooltip is tried
            // again. Its result is discarded.
            SetupEventHandler(
                act => subController.FeatureClosed += act,
                act => subController.FeatureClosed -= act, () => TryShowKeepTrackTooltip());
            
            _ipBehaviour.Init(Operation, View, this);
            View.OnUpdate += OnUpdate;

            // Runs after the indicator-positions behaviour is set up, so the collapse manager sees
            // a placed indicator.
            _indicatorCollapseManager.TryToCollapseIndicator(this);
        }

        /// <summary>
        /// The async void form lets this method serve as a plain event handler. It only acts while
        /// the QB behaviour is still missing, so repeated progress updates do not rebuild it.
        /// </summary>
        private async void InfoUpdated()
        {
            if (_qbBehavior == null)
            {
                await InitializeQb();
            }
        }

        private void CollapseRestoreClicked()
        {
            ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                // Acts as a toggle: from "default" or "maximize" it minimizes, and from any other
                // mode, "maximize_bonus" included, it maximizes.
                if (View.Modes.AnyActiveState("default") || View.Modes.AnyActiveState("maximize"))
                {
                    View.Minimize();
                }
                else
                {
                    View.Maximize();
                }
            });
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync();
            bool keepTrackShown = false;
            // The keep-track tooltip is tried only while the feature is live and tooltips are
            // allowed.
            if (IsEnabled() && _tooltipsEnabled)
            {
                keepTrackShown = await TryShowKeepTrackTooltip().ConfigureAwait(false);
            }

            // The game id is recorded only when the keep-track tooltip was not shown. The Contains
            // check keeps the list free of duplicates.
            if (IsEnabled() && !keepTrackShown && _tooltipsEnabled && !_featureManager.SessionMachines.Contains(_slotSession.GameId))
            {
                _featureManager.SessionMachines.Add(_slotSession.GameId);
            }
            
            // Entering a free-spin, scatter or bonus state hides the panel, and entering idle or a
            // normal spin state shows it again. Each handler rechecks the game situation before
            // acting.
            _gameStateMachine.BeginFreeSpins.Entered += HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered += HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered += HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered += HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered += HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered += HideViewIfNeeded;
            _gameStateMachine.Idle.Entered += ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered += ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered += ShowViewIfNeeded;
        }

        private async Task<bool> TryShowKeepTrackTooltip()
        {
            return await GetChild<XmasMagicPanelSubController>().TryToShowKeepTrackTooltip().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.OnUpdate -= OnUpdate;
            
            // The handlers are detached in the same set that OnStartAsync attached, so a stopped
            // controller no longer reacts to the shared state machine.
            _gameStateMachine.BeginFreeSpins.Entered -= HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered -= HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered -= HideViewIfNeeded;
            _gameStateMachine.Idle.Entered -= ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered -= ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered -= ShowViewIfNeeded;

            // The null-conditional call covers the case where the QB behaviour was never created
            // because the feature was off.
            _qbBehavior?.Dispose();
            _ipBehaviour?.Dispose();
            _panelTooltipBehaviour.RemovePanelRegistration(this);
        }

        private void ShowViewIfNeeded()
        {
            // Idle and spin states can be entered while a finished free-spin round is still
            // wrapping up. The IsFreeSpinsOrBonus check keeps the panel hidden until that round is
            // really over.
            if (!IsFreeSpinsOrBonus() && _featureManager.Enabled && View.IsHidden)
            {
                View.ShowAfterFsOrBonus();
            }
        }

        private void HideViewIfNeeded()
        {
            // The View.IsHidden check stops the hide transition from replaying when several
            // bonus-related states are entered one after another.
            if (IsFreeSpinsOrBonus() && _featureManager.Enabled && !View.IsHidden)
            {
                View.HideOnFsOrBonus();
            }
        }

        private void OnUpdate()
        {
            var remainingTime = _featureManager.TimeToEnd;
            // Runs on every view update, so the timer text follows the manager's remaining time
            // frame by frame.
            FillTimer(remainingTime);
        }

        private void FillTimer(TimeSpan remainingTime)
        {
            if (!_featureManager.ShowTimer)
            {
                // SendEventIfNeeded keeps the per-frame call from restarting the hide transition
                // once the timer is already hidden.
                View.TimerBGStates.SendEventIfNeeded("timer_hide");
            }
            else View.TimerTxt.Text = TimeUtils.FormatFeatureTimer(remainingTime, "XmasMagic");
        }

        private void SnowflakesReceived(SnowflakesReceivedArgs args)
        {
            if (!_featureManager.Enabled || _featureManager.State == null)
            {
                // Resolves any pending AnimateCurrency wait at once, so that caller does not sit
                // out the full timeout.
                _animationTaskCompletionSource?.TrySetResult(true);
                return;
            }

            // Lifts the panel to draw order 1199. The collect view is then placed at 1200, one
            // layer above it.
            View.DrawOrder = 1199;
            var collectView = _viewFactory.CreateView<ChristmasMagic_panelPackCollectViewBase>();

            // The collect view is attached next to the indicator holder. If there is no holder
            // view, the view is never added to the scene.
            ContextMarshaller.Marshal(View.Game, () => { _ipBehaviour.HolderView?.Parent.AddChild(collectView); });

            // Falls back to the panel button when the view has no "targetPoint" node.
            var targetPoint = View.FindById("targetPoint") ?? View.PanelBtn;
            var globalPos = targetPoint.GetNodeCenter();

            // The piggy variant gets its own state. Both amount labels are filled because either
            // state may be the one displayed.
            var indicatorState =
                collectView.Modes.StateMachine.GetChildState(!args.PiggyCollected ? "indicator" : "indicator_piggy");

            collectView.Amount.Text = NumberFormatter.FormatCoinsShort2RoundDown(args.Amount);
            collectView.Amount_piggy.Text = NumberFormatter.FormatCoinsShort2RoundDown(args.Amount);

            // The offset is the target centre minus the snowflake holder's position and its origin
            // height. For example, a centre of (500,300), a holder at (100,50) and an origin Y of
            // 20 give an end point of (400,230).
            var moveToTarget = new InterpolateIntervalAction<Vector2D>()
            {
                StartValue = Vector2D.Zero,
                EndValue = globalPos - collectView.SnowflakeHolder.TransformModel.Position -
                           new Vector2D(0f, collectView.SnowflakeHolder.TransformModel.Origin.Y),
                Duration = ((AbstractIntervalAction)indicatorState.EnterAction).Duration,
                InterpolateFunction = (start, end, progress) =>
                {
                    return collectView.Modes.TransformModel.Position = start + (end - start) * progress;
                }
            };

            collectView.DrawOrder = View.DrawOrder + 1;
            // The state's enter action is replaced with a sequence. First the original animation
            // and the move run in parallel. Then a final step disposes the collect view, pulses
            // the indicator, refreshes the sub-controller and completes the awaited task.
            indicatorState.EnterAction = new SequenceAction(
                new ParallelIntervalAction(
                    (AbstractIntervalAction)indicatorState.EnterAction,
                    moveToTarget
                ),
                new FuncIntervalAction(() =>
                {
                    _ipBehaviour.HolderView?.Parent.RemoveChild(collectView, ComponentRemoveMode.Dispose);
                    AnimateIndicator();
                    AnimationCompleted();
                    _animationTaskCompletionSource?.TrySetResult(true);
                }, true)
            );
            // The blackout is switched on first, and then the mode animation that triggers the
            // state replaced above is started.
            collectView.blackout_blackout_on();

            if (args.PiggyCollected)
            {
                collectView.Modes_anim_piggy();
            }
            else
            {
                collectView.Modes_anim();
            }
        }

        private void AnimateIndicator()
        {
            // Each state family pulses with its own animation. A panel in any other state is left
            // unchanged.
            if (View.PanelStates.StateIn("regular", "challenge_regular", "regular_anim", "regular_static"))
            {
                View.PanelStates.SendEventIfNeeded("regular_anim");
            }
            else if (View.PanelStates.StateIn("challenge", "regular_challenge", "challenge_anim",
                         "challenge_static"))
            {
                View.PanelStates.SendEventIfNeeded("challenge_anim");
            }
        }

        private void AnimationCompleted()
        {
            // Clears the shown flag so a later "snowflakes available" toast counts as new, then
            // redraws the sub-controller with the updated totals.
            _xSnowflakesAvailableTooltipShown = false;
            GetChild<XmasMagicPanelSubController>().UpdateView();
        }
        
        public string QbFeatureName => string.Empty;
        public bool QbInCoins => true;

        /// <summary>
        /// Reports 0 as long as the manager has no state.
        /// </summary>
        public double GetQb() => _featureManager.State?.TotalQualifyBet ?? 0;

        public double GetQbMultiplier() => 0;

        /// <summary>
        /// Toasts require the feature to be live, and the client property can still turn them off.
        /// The property defaults to on.
        /// </summary>
        public bool IsBetToastsNeeded() => IsEnabled() &&
                                           _clientProperties.Get("xmas_magic.toasts.betToastsEnabled", true);

        /// <summary>
        /// These are spin intervals read from client properties, with defaults of 5 and 10.
        /// </summary>
        public int UnqualifiedBetToastInterval =>
            _clientProperties.Get("xmas_magic.toasts.unqualifiedBet.interval", 5);

        public int NotMaxBetToastInterval =>
            _clientProperties.Get("xmas_magic.toasts.notMaxBet.interval", 10);

        public void ShowNotMaxBetToast()
        {
            // Shows the gauge in its qualifying look, with isNotQb set to false.
            ContextMarshaller.Marshal(View.Game, () => ShowBetGauge(isNotQb: false));
        }

        public void DisableIndicator()
        {
            _previousDisable = true;
            View.panelBtn_dis_Sync();
            View.partAnimStates_part_empty_Sync();
        }

        public void EnableIndicator()
        {
            View.panelBtn_up_Sync();
            // The part animation restarts only after an earlier disable. A first enable leaves the
            // current part state alone.
            if (_previousDisable)
            {
                View.partAnimStates_part_anim_Sync();
                _previousDisable = false;
            }
        }

        public void SetTotalQb(double qb)
        {
            // The new value is dropped when the manager has no state yet.
            if (_featureManager.State != null)
            {
                _featureManager.State.TotalQualifyBet = qb;
            }
        }

        public async Task RefreshQb()
        {
            await _featureManager.UpdateQB().ConfigureAwait(false);
        }

        private void ShowBetGauge(bool isNotQb)
        {
            _betGaugeShower.ShowTooltip(CreateQbTooltip(isNotQb));
        }

        private BetGaugeTooltip CreateQbTooltip(bool isNotQb)
        {
            // The node is looked up once, when the tooltip is created. If the tooltip view is
            // added later, this tooltip keeps the missing node and its callbacks do nothing.
            var tooltipNode = GetTooltipNode();
            // The first callback fills the shared tooltip when it opens. The ratio is current bet
            // divided by max feature bet, so a bet of 200 against a max of 1000 gives 0.2. Not
            // qualifying selects "text_1" and disables the words button.
            return new BetGaugeTooltip(() =>
            {
                tooltipNode?.FindById<ProgressBarNode>("candyProgress")
                    ?.Numeric?.SetValues(0, (float)(_slotSession.CurrentBet.Bet / _slotSession.GetMaxFeatureBet().Bet), 1);
                tooltipNode?.FindById("halloweenTooltipStates")?.SendEvent(isNotQb ? "text_1" : "text_0");
                tooltipNode?.FindById("wordsBtn")?.SendEvent(isNotQb ? "dis" : "up");
                tooltipNode?.FindById("halloweenTooltip")?.SendEvent("show");
            }, () =>
            {
                // After the operation has completed, the hide is skipped and the scene is left
                // untouched.
                if (Operation.IsCompleted)
                {
                    return;
                }

                ContextMarshaller.MarshalAsync(View.Game, () =>
                    tooltipNode?.FindById("halloweenTooltip")?.SendEvent("hide"));
            },
                QualifyingBetFeatures.XmasMagic.GetDescription(),
                5000,
                long.MaxValue - _featureManager.TimeToEnd.Ticks);
        }

        private Node GetTooltipNode()
        {
            return Operation.GameView?.FindByType<ChristmasMagic_panelTooltipViewBase>()?.FirstOrDefault();
        }

        public bool IsUiBlocking => false;

        public bool IsInterrupting => false;

        public async Task<bool> ProcessSpinPause()
        {
            // With the feature off, the toast counter is reset and the pause is not used.
            if (!IsEnabled())
            {
                _xSnowflakesAvailableSpinCounter = 0;
                return false;
            }

            // The spin-up tooltip is queued once for the lifetime of this controller, at the first
            // pause while the feature is live.
            if (!_spinUpTooltipShown)
            {
                ShowSpinUpTooltip();
                _spinUpTooltipShown = true;
            }

            // The first such pause in a round only marks the round and skips the snowflakes check.
            if (_tooltipsEnabled && !_hasSpinsInCurrentRound && View.Tooltip.AnyActiveStateMarshal("hide_Tooltip"))
            {
                _hasSpinsInCurrentRound = true;
                return false;
            }

            return ShouldDisplayXPacksToast();
        }

        /// <summary>
        /// The feature counts as live only when it is enabled, has state and has time left, and the
        /// game is not in the group of slots with all features disabled.
        /// </summary>
        public bool IsEnabled() => _featureManager.Enabled && _featureManager.State != null &&
                                   _featureManager.TimeToEnd.TotalSeconds > 0 &&
                                   !SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId);

        private bool ShouldDisplayXPacksToast()
        {
            var minSnowflakesCount = _clientProperties.Get("xmas_magic.toasts.xEnvelopesAvailable.min", 5);
            var spinInterval = _clientProperties.Get("xmas_magic.toasts.xEnvelopesAvailable.interval", 100);
            // Holding fewer than the minimum number of snowflakes (default 5) resets the counter,
            // so the next eligible spin shows the toast straight away.
            if (_featureManager.GetSnowflakesCount(_featureManager.State) < minSnowflakesCount)
            {
                _xSnowflakesAvailableSpinCounter = 0;
                return false;
            }

            // With an interval of 100: at counter 0 the toast shows and the counter becomes 1,
            // counters 1 to 98 only increment, and at 99 the toast shows again because 100 % 100
            // == 0. The interval must be nonzero, because the modulo throws on 0.
            if ((_tooltipsEnabled && _xSnowflakesAvailableSpinCounter == 0) ||
                (_xSnowflakesAvailableSpinCounter + 1) % spinInterval == 0)
            {
                // When another tooltip is already visible on a due spin, the counter is not
                // advanced, so the same spin count retries next time.
                if (View.Tooltip.AnyActiveStateMarshal("hide_Tooltip"))
                {
                    _xSnowflakesAvailableSpinCounter++;
                    return true;
                }
                
                return false;
            }
            else
            {
                _xSnowflakesAvailableSpinCounter++;
                return false;
            }
        }

        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            // Both arguments are ignored. The same toast method is returned every time, and it
            // rechecks tooltip permission itself.
            return ShowSnowflakesAvailableToast;
        }

        private Task ShowSnowflakesAvailableToast()
        {
            // Tooltips may have been turned off between the pause check and this call. In that
            // case the task completes without showing anything.
            if (!_tooltipsEnabled)
            {
                return Task.FromResult(true);
            }

            _xSnowflakesAvailableTooltipShown = true;
            ShowSpinAvailableTooltip();
            return Task.FromResult(true);
        }

        public void ShowUnqualifiedBetToast()
        {
            ShowTooltip(() => View.tooltip_show_game_raiseBetTooltip());
        }

        private void ShowSpinAvailableTooltip()
        {
            ShowTooltip(() => View.tooltip_show_game_availableTooltip());
        }

        private void ShowSpinUpTooltip()
        {
            ShowTooltip(() => View.tooltip_show_game_spinUpTooltip());
        }
        
        private bool IsFreeSpinsOrBonus()
        {
            // Besides the operation's own free-spin and bonus checks, this covers the stretch
            // after a free-spin round has "finished". The last response still reports free spins
            // there, but the machine has not yet gone back to idle or to any normal spin or
            // request state.
            return
                Operation.IsFreeSpinsOrBonus() ||
                Operation.IsFreeSpinsOrBonusPopup() ||
                (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                 _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" &&
                 !_gameStateMachine.RootState.AnyActiveState("idle") &&
                 !_gameStateMachine.RootState.AnyActiveState("regularSpin") &&
                 !_gameStateMachine.RootState.AnyActiveState("AutoSpin") &&
                 !_gameStateMachine.RootState.AnyActiveState("accelerate") &&
                 !_gameStateMachine.RootState.AnyActiveState("makeRequest") &&
                 !_gameStateMachine.RootState.AnyActiveState("waitAccelerationcomplete") &&
                 !_gameStateMachine.RootState.AnyActiveState("waitRequest"));
        }

        public BetGaugeTooltip GetGaugeTooltip()
        {
            // Unlike IsEnabled, this check does not consult the disabled-slots group. It also uses
            // _qbBehavior, which exists only if InitializeQb ran while the feature was on.
            if (!_featureManager.Enabled || _featureManager.State == null ||
                _featureManager.TimeToEnd.TotalMilliseconds <= 0)
            {
                return null;
            }

            var isNotQb = _qbBehavior.BetIsNotQb();

            return CreateQbTooltip(isNotQb);
        }

        private void ShowTooltip(Action show)
        {
            // Every panel toast goes through the shared position-based queue and has an empty
            // completion action.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, () => { }, 4000, 2000));
        }

        public string FeatureName => "XmasMagic";
        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.MiddleLeft;

        public void EnableTooltips()
        {
            // These switches gate the keep-track, snowflakes-available and first-spin paths, which
            // all check _tooltipsEnabled.
            _tooltipsEnabled = true;
        }

        public void DisableTooltips()
        {
            _tooltipsEnabled = false;
        }

        public BaseSlotGame SlotGame => _slotGame;
        public string ClientPropertyFeatureName => "xmas_magic";

        public void CollapseIndicator()
        {
            // Collapses only from an expanded mode, "maximize_bonus" included. It reports the
            // collapse, syncs the mode and arrow button states, and marks the view as minimized.
            if (View.Modes.AnyActiveState("default") || View.Modes.AnyActiveState("maximize") ||
                View.Modes.AnyActiveState("maximize_bonus"))
            {
                _featureClientEvents.IndicatorEvent(XmasMagicPanelEventValue.Collapsed);
                View.Modes_minimize_Sync(true);
                View.arrowBtn_up2_Sync(true);
                View.IsMinimized = true;
            }
        }

        public async Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams)
        {
            // An amount of -1 stands for a missing or unreadable "amount" parameter, and in that
            // case nothing happens.
            int amount = PaymentOptionExtensions.TryGetParamInt("amount", -1, currencyParams);
            if (amount != -1)
            {
                var animationTaskCompletionSource = new TaskCompletionSource<bool>();
                // The completion source is stored before ProcessNewSnowflakes runs, so a
                // SnowflakesReceived raised during that call can already resolve it.
                _animationTaskCompletionSource = animationTaskCompletionSource;
                var snowFlakesCollected = _featureManager.ProcessNewSnowflakes(amount, null);
                if (snowFlakesCollected)
                {
                    // Waits for the collect animation to finish, or at most 4000 ms. When no
                    // snowflakes were collected, the method returns at once.
                    await Task.WhenAny(GameTimer.Wait(4000),
                        animationTaskCompletionSource.Task).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Shows the headline "open" tooltip at the view's tooltip placeholder.
        /// </summary>
        public void FeatureOpenToast() =>
            _featureTooltipFactory.ShowHeadlineOpenTooltip(View.TooltipPlaceholder, "HEAD_LINE_OPEN", "xmas_magic_chips");
    }
}
