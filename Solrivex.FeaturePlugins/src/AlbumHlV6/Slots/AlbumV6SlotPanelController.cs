/*
 * Runs the album feature's panel on the slot screen. It hides the panel in free spins, scatter and
 * bonus states and shows it again in idle and spin states. On every view update it refreshes the
 * album button and the timer. For each pack the album manager reports, it plays an animation that
 * flies the pack to the album button. Pack types go into a locked queue that one background loop
 * drains; each pass launches a collect view and waits, and the collect view's final callback
 * enters the indicator's "add" state, whose wrapped action calls AnimationCompleted to raise the
 * shown count and release any AnimateCurrency wait. The class also serves the qualifying-bet,
 * spin-pause, bet gauge and tooltip interfaces, and sends its tooltips through one shared
 * position-based queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.FeaturePlugins.AlbumHlV6.UI;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Slots
{
    public class AlbumV6SlotPanelController :  CompositeController<GameOperation, AlbumV6SlotPanel>, IQualifyingBetSupport,
        ISpinPauseProcessor,
        IBetGaugeProvider,
        IPanelTooltipsSupport,
        IFeatureNameHolder,
        IIndicatorsPositionsSupport,
        IIndicatorCollapseBehavior,
        ISlotPanel
    {
        private readonly IAlbumV6Manager _albumManager;
        private readonly IClientProperties _clientProperties;
        private readonly IAlbumV6ClientEvents _albumClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        /// <summary>
        /// Game view cast once in the constructor; the bet gauge shower, the tooltip queue and the
        /// state machine all come from its service container.
        /// </summary>
        private readonly BaseSlotGame _slotGame;

        private BetGaugeShower _betGaugeShower;
        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;
        private readonly IFeatureTooltipFactory _featureTooltipFactory;

        /// <summary>
        /// Created in OnInitialize only if the manager is enabled then; otherwise OnUpdate creates
        /// it on the first update where IsEnabled holds.
        /// </summary>
        private QualifyingBetBehavior _qbBehavior;
        private SlotSession _slotSession;
        /// <summary>
        /// Tooltip view under "hudMovingNode" for the bet gauge; it stays null on a custom HUD or
        /// when the provider is not a SolrivexGameResourcesProvider, and then the gauge methods
        /// return early.
        /// </summary>
        private Node _tooltipNode;
        /// <summary>
        /// Milliseconds between launching one pack animation and checking the queue for the next;
        /// read from client properties, with 2000 as the default.
        /// </summary>
        private int _packCollectInterval;

        /// <summary>
        /// Counts spin pauses while at least the configured minimum of packs is held; it is reset
        /// to zero when the count drops below that minimum or the feature is inactive.
        /// </summary>
        private int _xPacksAvailableSpinCounter = 0;
        /// <summary>
        /// Set once the good-luck tooltip is queued, so this controller shows that tooltip at most
        /// once.
        /// </summary>
        private bool _goodLuckDisplayed = false;
        /// <summary>
        /// True while the headline-open tooltip task runs; ProcessSpinPause returns false during
        /// that time.
        /// </summary>
        private bool _featureOpenToastShown;
        private bool _tooltipsEnabled = true;
        /// <summary>
        /// Source of the latest AnimateCurrency call. It is set to true when an add animation
        /// completes, and to false when packs arrive while the feature is inactive or the loop is
        /// already running.
        /// </summary>
        private TaskCompletionSource<bool> _animationTaskCompletionSource;
        /// <summary>
        /// Pack count currently shown on the indicator; it is resynced from manager state on init
        /// and on InfoUpdated, and raised by one for each completed add animation.
        /// </summary>
        private int _currentPacksCountDisplayed = 0;
        /// <summary>
        /// Collect views whose animation has ended, kept for reuse while more packs wait; it is
        /// emptied and its views disposed once the queue is found empty.
        /// </summary>
        private List<AlbumHl_panelPackCollectViewBase> _collectPackViews = new List<AlbumHl_panelPackCollectViewBase>();
        private Queue<AlbumV6PackType> _packReceiveQueue = new Queue<AlbumV6PackType>();
        /// <summary>
        /// Only read or written under the lock on _packReceiveQueue; true from the moment a loop is
        /// started until that loop finds the queue empty.
        /// </summary>
        private bool _isPackLoopRunning;

        public AlbumV6SlotPanelController(AlbumV6SlotPanel view,
            GameOperation operation,
            IAlbumV6Manager albumManager,
            IClientProperties clientProperties,
            IAlbumV6ClientEvents albumClientEvents,
            IViewFactory viewFactory,
            IQualifyingBetService qualifyingBetService,
            IPanelTooltipBehaviour panelTooltipBehaviour,
            IIndicatorCollapseManager indicatorCollapseManager,
            IndicatorsPositionsBehaviour ipBehaviour,
            IFeatureTooltipFactory featureTooltipFactory) : base(view, operation)
        {
            _albumManager = albumManager;
            _clientProperties = clientProperties;
            _albumClientEvents = albumClientEvents;
            _viewFactory = viewFactory;
            _qualifyingBetService = qualifyingBetService;
            _panelTooltipBehaviour = panelTooltipBehaviour;
            _indicatorCollapseManager = indicatorCollapseManager;
            _ipBehaviour = ipBehaviour;
            _featureTooltipFactory = featureTooltipFactory;

            // The cast assumes the game view is a BaseSlotGame; the services below are looked up
            // once and kept for the controller's lifetime.
            _slotGame = (BaseSlotGame) Operation.GameView;
            _betGaugeShower = _slotGame.SlotServiceContainer.GetService<BetGaugeShower>();
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            _packCollectInterval = _clientProperties.Get<int>("albumHeadline.sequentialPacksCollectIntervalMs", 2000);

            // Keeps the "add" state's own enter action and runs AnimationCompleted after it, so
            // each entry into "add" updates the count only once its animation has played.
            var addStateNode = View.Indicator.StateMachine.GetChildState("add");
            addStateNode.EnterAction =
                new SequenceAction(
                    addStateNode.EnterAction,
                    new FuncIntervalAction(AnimationCompleted, true));

            _gameStateMachine = _slotGame.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;

            // This registration is removed again in OnStop.
            _panelTooltipBehaviour.RegisterPanel(this);
        }


        /// <summary>
        /// A new list is built on each read; the single AlbumV6PanelSubController child is what
        /// AnimationCompleted fetches with GetChild.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                return new List<CompositeChildRegistration>
                {
                    new CompositeChildRegistration(typeof(AlbumV6PanelSubController), true)
                };
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each subscription gives SetupActionEventHandler both the attach and the detach
            // delegate for the event.
            SetupActionEventHandler<List<AlbumV6PackType>>(
                act => _albumManager.PackReceived += act,
                act => _albumManager.PackReceived -= act,
                PackReceived);

            SetupActionEventHandler(
                act => View.arrowBtnClicked += act,
                act => View.arrowBtnClicked -= act,
                CollapseRestoreClicked);

            SetupActionEventHandler(
                act => _albumManager.InfoUpdated += act,
                act => _albumManager.InfoUpdated -= act,
                OnInfoUpdated);

            var game = Operation.GameView as BaseSlotGame;
            _slotSession = game.SlotServiceContainer.GetService<SlotSession>();

            // The tooltip node and the qualifying-bet behaviour are built here only if the manager
            // is enabled at initialization; otherwise OnUpdate builds them later.
            if (_albumManager.Enabled)
            {
                var resourceProvider = game.SlotServiceContainer.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
                if (resourceProvider != null && !resourceProvider.IsCustomHud)
                {
                    _tooltipNode = _viewFactory.CreateView<AlbumHl_panelTooltipViewBase>();
                    // 849 is also the order given to the panel during pack animations and to the
                    // tooltip created in OnUpdate.
                    _tooltipNode.DrawOrder = 849;
                    _tooltipNode.Initialize();

                    // The tooltip is attached under "hudMovingNode" through the game's context
                    // marshaller, not directly from this call.
                    ContextMarshaller.Marshal(View.Game, () => Operation.GameView.FindById("hudMovingNode").AddChild(_tooltipNode));
                }

                _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
            }

            _ipBehaviour.Init(Operation, View, this);

            View.OnUpdate += OnUpdate;

            // Sets the displayed count before any pack animation can raise it.
            UpdateDisplayedPacksCount();

            // Lets the collapse manager minimize the panel through CollapseIndicator.
            _indicatorCollapseManager.TryToCollapseIndicator(this);
        }
        
        private void OnInfoUpdated()
        {
            UpdateDisplayedPacksCount();
        }

        private void UpdateDisplayedPacksCount()
        {
            // State may be null, and in that case the null-conditional passes a null pack
            // collection to the GetAllPackCount extension.
            _currentPacksCountDisplayed = (_albumManager.State?.Packs).GetAllPackCount();
        }

        protected override void OnStart()
        {
            base.OnStart();

            // The spin tooltip is queued on start only while the feature is active and tooltips
            // are enabled.
            if (IsEnabled() && _tooltipsEnabled)
            {
                ShowTooltip(() => View.tooltip_show_game_spinTooltip());
            }

            // Entering free spins, recovery, scatter or bonus states tries to hide the panel, and
            // entering idle, auto or regular spins tries to show it; OnStop detaches these same
            // nine handlers.
            _gameStateMachine.BeginFreeSpins.Entered         += HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered      += HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered           += HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered                += HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered             += HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered                  += HideViewIfNeeded;

            _gameStateMachine.Idle.Entered                   += ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered              += ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered           += ShowViewIfNeeded;
        }

        /// <summary>
        /// Asks the manager to refresh packs. If that returns true, it waits for whichever comes
        /// first: an add animation completing or 4000 ms passing. Each call stores a fresh source,
        /// so AnimationCompleted releases only the latest caller, and earlier callers end on the
        /// timeout.
        /// </summary>
        public async Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams)
        {
            // Kept in a local as well, so this call awaits its own task even if a later call
            // replaces the field.
            var animationTaskCompletionSource = new TaskCompletionSource<bool>();
            _animationTaskCompletionSource = animationTaskCompletionSource;
            if (await _albumManager.RefreshPacks().ConfigureAwait(false))
            {
                await Task.WhenAny(GameTimer.Wait(4000), animationTaskCompletionSource.Task).ConfigureAwait(false);
            }
        }
     
        /// <summary>
        /// The flag stays true until the tooltip task ends; ContinueWith clears it whether that
        /// task succeeds or fails.
        /// </summary>
        public void FeatureOpenToast()
        {
            _featureOpenToastShown = true;
            _featureTooltipFactory
                .ShowHeadlineOpenTooltip(View.TooltipPlaceholder, "HEAD_LINE_OPEN", "album_hl_packs")
                .ContinueWith((t) => _featureOpenToastShown = false);
        }

        /// <summary>
        /// Handles the manager's PackReceived event. While the feature is off or has no state,
        /// nothing is queued and any pending AnimateCurrency wait is released with false.
        /// </summary>
        private void PackReceived(List<AlbumV6PackType> types)
        {
            if (!_albumManager.Enabled || _albumManager.State == null)
            {
                _animationTaskCompletionSource?.TrySetResult(false);
                return;
            }

            // A flag kept under the queue lock marks the loop below as running until it finds the
            // queue empty. New types are appended under the same lock the loop uses
            // to dequeue and check for more, so no pack is lost between the check and the enqueue.
            lock (_packReceiveQueue)
            {
                var isRunning = _isPackLoopRunning;
                foreach (var type in types)
                {
                    _packReceiveQueue.Enqueue(type);
                }

                // A loop that is already running will also drain the types just added, so this
                // call only releases the waiter and returns.
                if (isRunning)
                {
                    _animationTaskCompletionSource?.TrySetResult(false);
                    return;
                }

                _isPackLoopRunning = true;
            }

            // The drain loop runs as a thread-pool task; changes to the scene graph inside it go
            // through the context marshaller.
            Task.Run(async () =>
            {
                // Raises the panel so the collect views, drawn one below it, pass under it.
                View.DrawOrder = 849;

                bool shouldContinue;
                do
                {
                    AlbumV6PackType v6Pack;
                    lock (_packReceiveQueue)
                    {
                        // Takes one type per pass, under the same lock that PackReceived uses to
                        // enqueue.
                        v6Pack = _packReceiveQueue.Dequeue();
                    }

                    AlbumHl_panelPackCollectViewBase collectView = null;
                    lock (_collectPackViews)
                    {
                        // Views from the pool already carry the wrapped enter action built below,
                        // so reuse skips that setup.
                        if (_collectPackViews.Any())
                        {
                            collectView = _collectPackViews.First();
                            _collectPackViews.Remove(collectView);
                        }
                    }

                    // A new view gets its "indicator" mode action extended. The original animation
                    // runs in parallel with a move toward the album button over the same duration,
                    // and then a callback finishes the pack.
                    if (collectView == null)
                    {
                        collectView = _viewFactory.CreateView<AlbumHl_panelPackCollectViewBase>();
                        var endPosition = View.AlbumBtn.GetNodeCenter();
                        var indicatorState = collectView.Modes.StateMachine.GetChildState("indicator");
                        // The target offset is the button centre minus the snowflake holder's
                        // world position. For example, a button at (500,40) and a holder at
                        // (200,300) give (300,-260), reached linearly as progress goes from 0 to
                        // 1.
                        var moveAction = new InterpolateIntervalAction<Vector2D>
                        {
                            StartValue = Vector2D.Zero,
                            EndValue = endPosition - collectView.SnowflakeHolder.GetWorldPosition(),
                            Duration = ((AbstractIntervalAction) indicatorState.EnterAction).Duration,
                            InterpolateFunction = (start, end, progress) =>
                                collectView.Modes.TransformModel.Position = start + (end - start) * progress
                        };

                        // One below the panel, for example 848 while the panel is at 849.
                        collectView.DrawOrder = View.DrawOrder - 1;

                        indicatorState.EnterAction = new SequenceAction(
                            new ParallelIntervalAction((AbstractIntervalAction) indicatorState.EnterAction, moveAction),
                            new FuncIntervalAction(() =>
                        {
                            // Checks under the queue lock whether more packs wait; the answer
                            // decides whether this view is pooled or disposed.
                            var queueEmpty = false;
                            lock (_packReceiveQueue)
                            {
                                queueEmpty = !_packReceiveQueue.Any();
                            }

                            // When nothing waits, the view is disposed on removal; otherwise it is
                            // only removed, so it can go back into the pool. If HolderView is
                            // null, the removal is skipped.
                            _ipBehaviour.HolderView?.Parent.RemoveChild(collectView, queueEmpty ? ComponentRemoveMode.Dispose : ComponentRemoveMode.Remove);
                            if (!queueEmpty)
                            {
                                lock (_collectPackViews)
                                {
                                    _collectPackViews.Add(collectView);
                                }
                            }
                            else
                            {
                                // With the queue empty, every pooled view is disposed and the pool
                                // is cleared, so no collect views remain after the last pack.
                                lock (_collectPackViews)
                                {
                                    foreach (var view in _collectPackViews)
                                    {
                                        view.Dispose();
                                    }

                                    _collectPackViews.Clear();
                                }
                            }

                            // Restarts the button animations, then enters the indicator's "add"
                            // state, whose wrapped enter action ends by calling
                            // AnimationCompleted.
                            View.btnAnim_anim_Sync(true);
                            View.btnStates_anim_Sync(true);
                            // While the indicator is hidden, the text is set ahead to one above
                            // the shown count. AnimationCompleted later writes the same value
                            // after its increment, for example 3 then 3 when 2 was shown.
                            if (View.Indicator.AnyActiveState("hide"))
                            {
                                View.SetCardPacksCount(_albumManager, _currentPacksCountDisplayed + 1);
                            }
                            View.indicator_add_Sync(true);
                        }, true));
                    }
                    // Every pass, new or pooled, attaches the view to the holder's parent and
                    // resets its position to the start.
                    ContextMarshaller.Marshal(View.Game, () =>
                    {
                        _ipBehaviour.HolderView?.Parent.AddChild(collectView);
                    });
                    collectView.Modes.TransformModel.Position = Vector2D.Zero;

                    // The enum's integer value picks the pack and glow states; a type whose value
                    // is 2 sends "pack_2".
                    var packType = (int) v6Pack;
                    ContextMarshaller.Marshal(View.Game, () => collectView.Pack.SendEvent("pack_" + packType));
                    ContextMarshaller.Marshal(View.Game, () => collectView.GlowColor.SendEvent("pack_" + packType));
                    collectView.blackout_blackout_on();
                    collectView.Modes_anim();

                    // The next pack launches after this fixed wait even if the previous animation
                    // is still playing; a view returns to the pool only when its animation ends,
                    // so overlapping packs create new views.
                    await GameTimer.Wait(_packCollectInterval).ConfigureAwait(false);

                    // The flag is cleared in the same locked step that finds the queue empty, so a
                    // later PackReceived sees false and starts a new loop.
                    lock (_packReceiveQueue)
                    {
                        shouldContinue = _packReceiveQueue.Any();
                        _isPackLoopRunning = shouldContinue;
                    }
                } while (shouldContinue);
            });
        }

        /// <summary>
        /// Runs at the end of the indicator's "add" enter action. It queues the packs-await tooltip
        /// only while the album tooltip is in "hide_albumTooltip", refreshes the child panel, shows
        /// the next count and releases any AnimateCurrency wait with true.
        /// </summary>
        private void AnimationCompleted()
        {
            if (_tooltipsEnabled && View.Tooltip.AnyActiveStateMarshal("hide_albumTooltip"))
            {
                ShowTooltip(() => View.tooltip_show_game_packsAwaitTooltip());
            }
            GetChild<AlbumV6PanelSubController>().UpdateView();

            View.SetCardPacksCount(_albumManager, ++_currentPacksCountDisplayed);

            _animationTaskCompletionSource?.TrySetResult(true);
        }

        /// <summary>
        /// Shows the panel only outside free spins and bonus, while the feature is active and the
        /// panel is hidden; HideViewIfNeeded is the mirror check.
        /// </summary>
        private void ShowViewIfNeeded()
        {
            if (!IsFreeSpinsOrBonus() && IsEnabled() && View.IsHidden)
            {
                View.Show(true);
            }
        }

        private void HideViewIfNeeded()
        {
            if (IsFreeSpinsOrBonus() && IsEnabled() && !View.IsHidden)
            {
                View.Hide(true);
            }
        }

        /// <summary>
        /// The arrow button toggles between the minimized and maximized panel.
        /// </summary>
        private void CollapseRestoreClicked()
        {
            if (View.IsMinimized)
            {
                View.Maximize();
            }
            else
            {
                View.Minimize();
            }
        }

        /// <summary>
        /// Undoes OnStart's state machine subscriptions and the constructor's tooltip registration,
        /// and disposes both behaviours.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            View.OnUpdate -= OnUpdate;
            _qbBehavior?.Dispose();

            _ipBehaviour?.Dispose();

            _gameStateMachine.BeginFreeSpins.Entered         -= HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered      -= HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered           -= HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered                -= HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered             -= HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered                  -= HideViewIfNeeded;

            _gameStateMachine.Idle.Entered                   -= ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered              -= ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered           -= ShowViewIfNeeded;

            _panelTooltipBehaviour.RemovePanelRegistration(this);
        }

        /// <summary>
        /// Runs on each view update and does nothing while the feature is inactive. Otherwise it
        /// builds the tooltip node and qualifying-bet behaviour if initialization skipped them,
        /// keeps the album button disabled while the bet does not qualify, and refreshes the timer.
        /// </summary>
        private void OnUpdate()
        {
            if (!IsEnabled())
            {
                return;
            }

            if (_qbBehavior == null)
            {
                var game = Operation.GameView as BaseSlotGame;
                var resourceProvider = game.SlotServiceContainer.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
                if (resourceProvider != null && !resourceProvider.IsCustomHud)
                {
                    var tooltips = _viewFactory.CreateView<AlbumHl_panelTooltipViewBase>();
                    tooltips.DrawOrder = 849;
                    tooltips.Initialize();
                    _tooltipNode = tooltips;
                    ContextMarshaller.Marshal(View.Game, () => Operation.GameView.FindById("hudMovingNode").AddChild(tooltips));
                }
                
                _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
            }

            if (_qbBehavior.BetIsNotQb())
            {
                View.AlbumBtn.SendEvent("dis");
            }
            else
            {
                // When the button leaves its disabled state, both button animations are reset
                // before "up" is sent.
                if (View.AlbumBtn.AnyActiveState("dis"))
                {
                    View.btnAnim_empty_Sync(false);
                    View.btnAnim_anim_Sync(false);
                }

                View.AlbumBtn.SendEventIfNeeded("up");
            }

            var remainingTime = _albumManager.TimeToEnd;
            FillTimer(remainingTime);
        }

        /// <summary>
        /// When the manager says not to show the timer, it hides the timer background and stops.
        /// Otherwise it writes the formatted time and leaves the background state as it is.
        /// </summary>
        private void FillTimer(TimeSpan remainingTime)
        {
            if (!_albumManager.ShowTimer)
            {
                View.TimerBGStates.SendEventIfNeeded("timer_hide");
                return;
            }

            View.TimerTxt.Text = TimeUtils.FormatFeatureTimer(remainingTime);
        }

        /// <summary>
        /// True only if the feature is enabled, has state and has time left, and the game id is not
        /// in the all-features-disabled group; most panel actions check this first.
        /// </summary>
        public bool IsEnabled()
        {
            return _albumManager.Enabled &&
                _albumManager.State != null && 
                _albumManager.TimeToEnd.TotalSeconds > 0 && 
                !SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId);
        }

        /// <summary>
        /// Uses the SecondAlbum description, while the bet gauge tooltip is keyed by the Album
        /// description.
        /// </summary>
        public string QbFeatureName => EnumEx.GetDescription(QualifyingBetFeatures.SecondAlbum);

        public bool QbInCoins => true;

        /// <summary>
        /// Returns zero when the manager or its state is missing.
        /// </summary>
        public double GetQb()
        {
            return _albumManager?.State?.TotalQualifyBet ?? 0;
        }

        /// <summary>
        /// Does nothing while the manager has no state.
        /// </summary>
        public void SetTotalQb(double qb)
        {
            if (_albumManager.State != null)
            {
                _albumManager.State.TotalQualifyBet = qb;
            }
        }

        public double GetQbMultiplier()
        {
            return _albumManager.State?.Qb ?? 0;
        }

        public bool IsBetToastsNeeded()
        {
            return IsEnabled() && _clientProperties.Get<bool>("albumHeadline.toasts.betToastsEnabled", true);
        }

        /// <summary>
        /// Defaults of 5 and 10 are used when the client properties don't supply these intervals.
        /// </summary>
        public int UnqualifiedBetToastInterval => 
            _clientProperties.Get<int>("albumHeadline.toasts.unqualifiedBet.interval", 5);

        public int NotMaxBetToastInterval => 
            _clientProperties.Get<int>("albumHeadline.toasts.notMaxBet.interval", 10);

        public void ShowUnqualifiedBetToast()
        {
            ShowTooltip(() => View.tooltip_show_game_raiseBetTooltip());
        }

        /// <summary>
        /// Returns null when there is no tooltip node or the feature is inactive. Otherwise the
        /// gauge uses "text_1" for a bet that does not qualify and "text_0" for one that does.
        /// </summary>
        public BetGaugeTooltip GetGaugeTooltip()
        {
            if (_tooltipNode == null || !IsEnabled())
            {
                return null;
            }

            string stateId;
            if (_qbBehavior.BetIsNotQb())
            {
                stateId = "text_1";
            }
            else
            {
                stateId = "text_0";
            }

            return CreateBetTooltip(stateId);
        }

        private void ShowBetGauge(string stateId)
        {
            if (_tooltipNode == null || !IsEnabled())
            {
                return;
            }

            _betGaugeShower.ShowTooltip(CreateBetTooltip(stateId));
        }

        /// <summary>
        /// The show action fills the progress bar with current bet over max feature bet; a bet of
        /// 50 against a max of 200 gives 0.25. It then picks the text state and shows the tooltip,
        /// and hiding is skipped once the operation has completed. The last argument is
        /// long.MaxValue minus the remaining ticks, so it grows as the end approaches.
        /// </summary>
        private BetGaugeTooltip CreateBetTooltip(string stateId)
        {
            return new BetGaugeTooltip(() =>
                {
                    _tooltipNode?.FindById<ProgressBarNode>("candyProgress")?.Numeric?.SetValues(0,
                        (float) (_slotSession.CurrentBet.Bet / _slotSession.GetMaxFeatureBet().Bet), 1);

                    _tooltipNode?.FindById("halloweenTooltipStates")?.SendEvent(stateId);
                    _tooltipNode?.FindById("halloweenTooltip")?.SendEvent("show");
                },
                () =>
                {
                    if (!Operation.IsCompleted)
                    {
                        ContextMarshaller.MarshalAsync(View.Game,
                            () => { _tooltipNode?.FindById("halloweenTooltip")?.SendEvent("hide"); });
                    }
                },
                EnumEx.GetDescription(QualifyingBetFeatures.Album), 
                5000, 
                long.MaxValue - _albumManager.TimeToEnd.Ticks);
        }

        /// <summary>
        /// Always uses "text_0" and runs through the game's context marshaller.
        /// </summary>
        public void ShowNotMaxBetToast()
        {
            ContextMarshaller.Marshal(View.Game, () => ShowBetGauge("text_0"));
        }

        public void DisableIndicator()
        {
        }

        public void EnableIndicator()
        {
        }

        /// <summary>
        /// Completes at once without refreshing anything.
        /// </summary>
        public Task RefreshQb()
        {
            return Task.FromResult(VoidType.Value);
        }

        public bool IsUiBlocking => false;
        public bool IsInterrupting => false;

        /// <summary>
        /// Decides at each spin pause whether the packs-available toast should follow. An inactive
        /// feature resets the toast counter and returns false. An open headline toast, or the first
        /// good-luck tooltip, also returns false. Otherwise the result of ShouldDisplayXPacksToast
        /// is returned.
        /// </summary>
        public async Task<bool> ProcessSpinPause()
        {
            if (!IsEnabled())
            {
                _xPacksAvailableSpinCounter = 0;
                return false;
            }

            if (_featureOpenToastShown)
            {
                return false;
            }

            if (_tooltipsEnabled && !_goodLuckDisplayed && View.Tooltip.AnyActiveStateMarshal("hide_albumTooltip"))
            {
                _goodLuckDisplayed = true;
                ShowTooltip(() => View.tooltip_show_game_goodLuckTooltip());
                return false;
            }

            return ShouldDisplayXPacksToast();
        }

        /// <summary>
        /// With the defaults, min 5 and interval 100: below 5 packs the counter resets. At counter
        /// 0 the toast is offered; counts 1 to 98 only increment; at 99 the toast is offered again,
        /// because 99+1 divides by 100. An offer counts only while the album tooltip is hidden;
        /// otherwise the counter stays the same, so the next pause tries again.
        /// </summary>
        private bool ShouldDisplayXPacksToast()
        {
            if (!_tooltipsEnabled)
            {
                return false;
            }

            var min = _clientProperties.Get<int>("albumHeadline.toasts.xPacksAvailable.min", 5);
            var interval = _clientProperties.Get<int>("albumHeadline.toasts.xPacksAvailable.interval", 100);

            if ((_albumManager.State?.Packs).GetAllPackCount() < min)
            {
                _xPacksAvailableSpinCounter = 0;
                return false;
            }

            if (_xPacksAvailableSpinCounter == 0 || (_xPacksAvailableSpinCounter + 1) % interval == 0)
            {
                if (View.Tooltip.AnyActiveStateMarshal("hide_albumTooltip"))
                {
                    _xPacksAvailableSpinCounter++;
                    return true;
                }

                return false;
            }

            _xPacksAvailableSpinCounter++;
            return false;
        }

        /// <summary>
        /// Ignores both flags and always returns the toast method.
        /// </summary>
        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            return ShowXPacksAvailableToast;
        }

        /// <summary>
        /// Writes the pack count through NumberFormatter.Format with argument 2, then queues the
        /// cards-available tooltip; it returns a completed task either way.
        /// </summary>
        private Task ShowXPacksAvailableToast()
        {
            if (!_tooltipsEnabled)
            {
                return Task.FromResult(true);
            }

            View.TooltipCardsTxt.Text = NumberFormatter.Format((_albumManager.State?.Packs).GetAllPackCount(), 2);

            ShowTooltip(() => View.tooltip_show_game_cardsAvailableTooltip_Sync(true));

            return Task.FromResult(true);
        }

        /// <summary>
        /// Every panel tooltip goes through the shared queue with an empty hide action and the
        /// values 4000 and 2000.
        /// </summary>
        private void ShowTooltip(Action show)
        {
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(
                this,
                show,
                () => { },
                4000,
                2000));
        }

        public string FeatureName => "AlbumV6";

        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.TopRight;

        /// <summary>
        /// While false, the tooltips from start, animation completion, spin pauses and the
        /// packs-available toast are skipped; ShowUnqualifiedBetToast does not check this flag.
        /// </summary>
        public void EnableTooltips()
        {
            _tooltipsEnabled = true;
        }

        public void DisableTooltips()
        {
            _tooltipsEnabled = false;
        }

        public BaseSlotGame SlotGame => _slotGame;

        public string ClientPropertyFeatureName => "albumV6";

        /// <summary>
        /// Called by the collapse manager; it only minimizes and never restores.
        /// </summary>
        public void CollapseIndicator()
        {
            if (!View.IsMinimized)
            {
                View.Minimize();
            }
        }

        /// <summary>
        /// True during free spins, bonus or their popups. It is also true when the current response
        /// has free spins whose event is "finished" and the root state is in none of the listed
        /// idle, spin or request states. Because &amp;&amp; binds tighter than ||, those state
        /// checks apply only to the finished-free-spins case.
        /// </summary>
        private bool IsFreeSpinsOrBonus()
        {
            return Operation.IsFreeSpinsOrBonus() || Operation.IsFreeSpinsOrBonusPopup() ||
                   _gameStateMachine.CurrentResponse.IsFreeSpins && 
                   _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" &&
                   !_gameStateMachine.RootState.AnyActiveState("idle") && 
                   !_gameStateMachine.RootState.AnyActiveState("regularSpin") &&
                   !_gameStateMachine.RootState.AnyActiveState("AutoSpin") &&
                   !_gameStateMachine.RootState.AnyActiveState("accelerate") && 
                   !_gameStateMachine.RootState.AnyActiveState("makeRequest") && 
                   !_gameStateMachine.RootState.AnyActiveState("waitAccelerationcomplete") && 
                   !_gameStateMachine.RootState.AnyActiveState("waitRequest");
        }
    }
}
