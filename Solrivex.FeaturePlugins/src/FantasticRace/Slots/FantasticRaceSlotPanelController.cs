/*
 * Runs the race feature's indicator panel inside a slot game, tying the feature manager, the panel
 * view and the game state machine together. Setup happens in three steps: the constructor resolves
 * slot services and registers the panel for tooltips, OnInitializeAsync prepares qualifying-bet
 * support, and OnInitialize and OnStartAsync attach handlers that OnStop later detaches. Manager
 * events drive an envelope-collect animation and retry bet setup, while state-machine events hide
 * the panel during free spins or bonus and show it again afterwards. Tooltips are queued through
 * the slot's shared panel tooltip queue. AnimateCurrency waits on a TaskCompletionSource that
 * EnvelopeReceived completes when its animation ends.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.FeaturePlugins.FantasticRace.UI;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.DefaultGame;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.FantasticRace.Slots
{
    /// <summary>
    /// Composite controller with one registered child, FantasticRacePanelSubController, which is
    /// refreshed through UpdateView after the popup flow and after each collect animation.
    /// </summary>
    public class FantasticRaceSlotPanelController : CompositeController<GameOperation, FantasticRaceSlotPanel>,
                                         IQualifyingBetSupport,
                                         ISpinPauseProcessor,
                                         IBetGaugeProvider,
                                         IPanelTooltipsSupport,
                                         IFeatureNameHolder,
                                         IIndicatorsPositionsSupport,
                                         IIndicatorCollapseBehavior,
                                         ISlotPanel
    {
        private readonly IFantasticRaceManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IFantasticRaceClientEvents _featureClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;
        private readonly IStoredProperties _storedProperties;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IFeatureTooltipFactory _featureTooltipFactory;
        /// <summary>
        /// Resolved once in the constructor from Operation.GameView and reused by IsEnabled, the
        /// state-machine handlers and the gauge.
        /// </summary>
        private readonly BaseSlotGame _slotGame;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private BetGaugeShower _betGaugeShower;
        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        private SlotSession _slotSession;
        private QualifyingBetBehavior _qbBehavior;
        /// <summary>
        /// Holds the current qualifying-bet setup so InfoUpdated can tell whether one is still
        /// running before it starts another.
        /// </summary>
        private Task _qbInitTask;

        /// <summary>
        /// Counts spin pauses while enough envelopes are held; it is reset to 0 when the feature is
        /// disabled or the count drops below the minimum.
        /// </summary>
        private int _xEnvelopesAvailableSpinCounter = 0;
        private bool _tooltipsEnabled = true;
        private bool _xEnvelopesAvailableTooltipShown;
        /// <summary>
        /// Set only once, when the good-luck tooltip is queued, so that tooltip appears at most
        /// once for each controller instance.
        /// </summary>
        private bool _hasSpinsInCurrentRound;
        /// <summary>
        /// Created by AnimateCurrency and completed by EnvelopeReceived, either on its early exit
        /// or at the end of the collect animation.
        /// </summary>
        private TaskCompletionSource<bool> _animationTaskCompletionSource;

        public FantasticRaceSlotPanelController(FantasticRaceSlotPanel view, GameOperation operation,
                                                IFantasticRaceManager featureManager,
                                                IClientProperties clientProperties,
                                                IFantasticRaceClientEvents featureClientEvents,
                                                IViewFactory viewFactory,
                                                IQualifyingBetService qualifyingBetService,
                                                IPanelTooltipBehaviour panelTooltipBehaviour,
                                                IIndicatorCollapseManager indicatorCollapseManager,
                                                IndicatorsPositionsBehaviour ipBehaviour,
                                                IStoredProperties storedProperties,
                                                IFlowCoordinator flowCoordinator,
                                                IFeatureTooltipFactory featureTooltipFactory) : base(view, operation)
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

            // Direct cast, so a GameView that is not a BaseSlotGame throws InvalidCastException
            // here.
            _slotGame = (BaseSlotGame)Operation.GameView;
            _gameStateMachine = _slotGame.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _betGaugeShower = _slotGame.SlotServiceContainer.GetService<BetGaugeShower>();
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            // Registration made at construction; OnStop removes it.
            _panelTooltipBehaviour.RegisterPanel(this);
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes => new List<CompositeChildRegistration>
        {
            new CompositeChildRegistration(typeof(FantasticRacePanelSubController), true)
        };

        protected override async Task OnInitializeAsync()
        {
            // The base initialization is awaited before the slot session is read and the bet setup
            // starts.
            await base.OnInitializeAsync().ConfigureAwait(false);

            var baseSlotGame = (BaseSlotGame) Operation.GameView;
            _slotSession = baseSlotGame.SlotServiceContainer.GetService<SlotSession>();

            // Stored before awaiting so an InfoUpdated raised meanwhile sees an unfinished task
            // and does not start a second setup.
            _qbInitTask = InitializeQb();
            await _qbInitTask;
        }

        private async Task InitializeQb()
        {
            // When the feature is disabled this returns before _qbBehavior is created, so OnUpdate
            // skips button syncing and InfoUpdated can retry later.
            if (!_featureManager.Enabled) return;
            await _featureManager.RefreshBetChancesForEnvelopes().ConfigureAwait(false);

            var baseSlotGame = (BaseSlotGame) Operation.GameView;
            // The as-cast yields null for other resource providers, and then the tooltip view is
            // not created.
            var gameResources = baseSlotGame.SlotServiceContainer.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            if (gameResources != null && !gameResources.IsCustomHud)
            {
                var tooltips = _viewFactory.CreateView<FantasticRace_panelTooltipViewBase>();
                tooltips.DrawOrder = 849;
                tooltips.Initialize();

                // The change to the node tree goes through View.Game.Marshal rather than being
                // made directly on the calling thread.
                View.Game.Marshal(() => Operation.GameView.FindById("hudMovingNode").AddChild(tooltips));
            }

            // Created last, so a non-null _qbBehavior means the bet chances were already
            // refreshed; InfoUpdated relies on this as its done flag.
            _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each Setup call pairs a subscription with its matching removal, passed as two
            // lambdas.
            SetupActionEventHandler<EnvelopeReceivedArgs>(act => _featureManager.EnvelopeReceived += act,
                                                          act => _featureManager.EnvelopeReceived -= act,
                                                          EnvelopeReceived);
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act,
                                    act => _featureManager.ProgressUpdate -= act,
                                    InfoUpdated);
            SetupActionEventHandler(act => View.arrowBtnClicked += act,
                                    act => View.arrowBtnClicked -= act,
                                    CollapseRestoreClicked);
            SetupEventHandler(act => View.wordsBtnClicked += act,
                              act => View.wordsBtnClicked -= act,
                              Clicked);
            _ipBehaviour.Init(Operation, View, this);
            // Detached again in OnStop.
            View.OnUpdate += OnUpdate;
            _indicatorCollapseManager.TryToCollapseIndicator(this);
        }

        /// <summary>
        /// Logs the click, awaits the popup flow, then may show the spin tooltip and refreshes the
        /// child and the envelope count to reflect anything changed while the popup was open.
        /// </summary>
        private async Task Clicked()
        {
            _featureClientEvents.IndicatorEvent(FantasticRacePanelEventValue.Clicked);

            await _flowCoordinator.ExecuteFlow(new FlowDescription("fantastic_race.popup", new FlowActionDescription("fantastic_race.popup")));
            await TryToShowSpinTooltip();

            GetChild<FantasticRacePanelSubController>().UpdateView();
            View.SetEnvelopesCount(_featureManager.EnvelopesCount);
        }

        /// <summary>
        /// Retries the bet setup on progress updates only when no behaviour exists yet and no setup
        /// is in flight, for example when the feature was disabled at initialization and later
        /// becomes enabled.
        /// </summary>
        private async void InfoUpdated()
        {
            if (_qbBehavior == null && (_qbInitTask == null || _qbInitTask.IsCompleted))
            {
                _qbInitTask = InitializeQb();
                await _qbInitTask;
            }
        }

        private void CollapseRestoreClicked()
        {
            View.Game.MarshalAsync(() =>
            {
                // Acts as a toggle: from the default or maximize state the panel minimizes, and
                // from any other state it maximizes.
                if (View.BtnPanel.AnyActiveState("default") || View.BtnPanel.AnyActiveState("maximize"))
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
            // Records this machine's game id at most once, because the Contains check skips
            // duplicates.
            if (IsEnabled() && _tooltipsEnabled && !_featureManager.SessionMachines.Contains(_slotSession.GameId))
            {
                _featureManager.SessionMachines.Add(_slotSession.GameId);
            }

            await TryToShowSpinTooltip().ConfigureAwait(false);

            // Free spins, scatter and bonus states hide the panel, while idle and spin states show
            // it; OnStop removes this same set of handlers.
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

        /// <summary>
        /// Shows the spin tooltip once per map index by comparing it with the stored index.
        /// Example: stored 2 and current 3 shows the tooltip and stores "3", so the next call finds
        /// them equal and does nothing. A null MapIndex maps to -1, which matches the default when
        /// nothing is stored, so no tooltip is shown.
        /// </summary>
        private async Task TryToShowSpinTooltip()
        {
            if (!IsEnabled() || !_tooltipsEnabled || !IsInitialized || !IsStarted) return;

            var lastShownNewRound = _storedProperties.GetClientProperty("fantastic_race.lastSpinTooltip", -1);
            var currentMapIndex = _featureManager.State.MapIndex ?? -1;
            if (currentMapIndex != lastShownNewRound)
            {
                ShowTooltip(() => View.tooltip_show_game_spinTooltip());
                await _storedProperties.SaveProperty("fantastic_race.lastSpinTooltip", currentMapIndex.ToString());
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.OnUpdate -= OnUpdate;

            _gameStateMachine.BeginFreeSpins.Entered -= HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered -= HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered -= HideViewIfNeeded;
            _gameStateMachine.Idle.Entered -= ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered -= ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered -= ShowViewIfNeeded;

            // Null-conditional because _qbBehavior is never created while the feature stays
            // disabled.
            _qbBehavior?.Dispose();
            _ipBehaviour?.Dispose();
            _panelTooltipBehaviour.RemovePanelRegistration(this);
        }

        /// <summary>
        /// Both handlers also check View.IsHidden, so repeated state entries do not replay the show
        /// or hide.
        /// </summary>
        private void ShowViewIfNeeded()
        {
            if (!IsFreeSpinsOrBonus() && _featureManager.Enabled && View.IsHidden)
            {
                View.ShowAfterFsOrBonus();
            }
        }

        private void HideViewIfNeeded()
        {
            if (IsFreeSpinsOrBonus() && _featureManager.Enabled && !View.IsHidden)
            {
                View.HideOnFsOrBonus();
            }
        }

        /// <summary>
        /// On each view update the words button is synced to a disabled look when the bet does not
        /// qualify, and the timer text is refreshed.
        /// </summary>
        private void OnUpdate()
        {
            if (_qbBehavior != null)
            {
                if (_qbBehavior.BetIsNotQb())
                {
                    View.wordsBtn_dis_Sync(false);
                }
                else
                {
                    View.wordsBtn_up_Sync(false);
                }
            }

            var remainingTime = _featureManager.TimeToEnd;
            FillTimer(remainingTime);
        }

        /// <summary>
        /// When the timer should not be shown, the background receives timer_hide instead of new
        /// text; SendEventIfNeeded is the call used for that event.
        /// </summary>
        private void FillTimer(System.TimeSpan remainingTime)
        {
            if (!_featureManager.ShowTimer)
            {
                View.TimerBGStates.SendEventIfNeeded("timer_hide");
            }
            else View.TimerBGStatestimerStatestimerTxt.Text = TimeUtils.FormatFeatureTimer(remainingTime);
        }

        /// <summary>
        /// Clears the toast flag and refreshes the child view once the collect animation has
        /// finished.
        /// </summary>
        private void AnimationCompleted()
        {
            _xEnvelopesAvailableTooltipShown = false;

            GetChild<FantasticRacePanelSubController>().UpdateView();
        }

        private void EnvelopeReceived(EnvelopeReceivedArgs args)
        {
            // The early exit still completes any pending AnimateCurrency wait, so it does not sit
            // out its full timeout.
            if (!_featureManager.Enabled || _featureManager.State == null)
            {
                _animationTaskCompletionSource?.TrySetResult(true);
                return;
            }

            // Raises the panel and then places the collect view one step below it (View.DrawOrder
            // - 1).
            View.DrawOrder = 1199;
            var collectView = _viewFactory.CreateView<FantasticRace_panelPackCollectViewBase>();

            View.Game.Marshal(() => { _ipBehaviour.HolderView?.Parent.AddChild(collectView); });

            // Falls back to WordsBtn when the view has no targetPoint node.
            var targetNode = View.FindById("targetPoint") ?? View.WordsBtn;
            var current = targetNode.GetNodeCenter();

            // The envelope type's description is sent as a state event to both chip nodes so that
            // either mode shows the right chip.
            var envelopeType = args.EnvelopeType.GetDescription();
            collectView.Chip_type.SendEventIfNeeded(envelopeType);
            collectView.Chip_type_piggy.SendEventIfNeeded(envelopeType);

            // The piggy flag picks which award state, and therefore which enter animation, is
            // changed below.
            var stateAwardMode = collectView.Modes.StateMachine.GetChildState(args.PiggyCollected ? "indicator_piggy" : "indicator");

            // Moves the Modes node from zero to the target centre, offset by the holder's position
            // and origin Y, over the state's own enter duration so both end together. Example:
            // centre (500,300), holder (100,50), origin Y 20 gives an end of (400,230).
            var moveAction = new InterpolateIntervalAction<Vector2D>()
            {
                StartValue = Vector2D.Zero,
                EndValue = current - collectView.SnowflakeHolder.TransformModel.Position - new Vector2D(0, collectView.SnowflakeHolder.TransformModel.Origin.Y),
                Duration = ((AbstractIntervalAction)stateAwardMode.EnterAction).Duration,
                InterpolateFunction = (start, end, progress) => collectView.Modes.TransformModel.Position = start + (end - start) * progress
            };

            collectView.DrawOrder = View.DrawOrder - 1;

            // Replaces the state's enter action with the original animation and the move run in
            // parallel, followed by cleanup that removes the view, plays the indicator animations
            // and completes the wait. The cast assumes the existing EnterAction is an
            // AbstractIntervalAction. The swap happens before the animation is started below.
            stateAwardMode.EnterAction = new SequenceAction(new ParallelIntervalAction((AbstractIntervalAction)stateAwardMode.EnterAction, moveAction), new FuncIntervalAction(() =>
            {
                _ipBehaviour.HolderView?.Parent.RemoveChild(collectView);

                View.indicatorSwitcher_regular_anim();
                View.indicator_add();
                AnimationCompleted();
                _animationTaskCompletionSource?.TrySetResult(true);
            }));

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

        /// <summary>
        /// Enabled only when the manager is enabled, has a state, has time left, and the game id is
        /// not in SlotGroups.SlotWithAllFeaturesDisabled.
        /// </summary>
        public bool IsEnabled()
        {
            return _featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalSeconds > 0 &&
                   !SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId);
        }

        #region IQualifyingBetSupport

        public string QbFeatureName => string.Empty;
        /// <summary>
        /// The qualifying bet is reported in coins and taken directly from the manager's Qb.
        /// </summary>
        public bool QbInCoins => true;
        public double GetQb()
        {
            return _featureManager.Qb;
        }

        public double GetQbMultiplier()
        {
            return -1;
        }

        public bool IsBetToastsNeeded()
        {
            // Bet toasts need the feature active and the client property, which defaults to true.
            return IsEnabled() && _clientProperties.Get("fantastic_race.toasts.betToastsEnabled", true);
        }

        /// <summary>
        /// Both toast intervals come from client properties, with defaults of 5 and 10.
        /// </summary>
        public int UnqualifiedBetToastInterval => _clientProperties.Get("fantastic_race.toasts.unqualifiedBet.interval", 5);
        public int NotMaxBetToastInterval => _clientProperties.Get("fantastic_race.toasts.notMaxBet.interval", 10);

        public void ShowUnqualifiedBetToast()
        {
            ShowTooltip(() => View.tooltip_show_game_raiseBetTooltip());
        }

        /// <summary>
        /// The not-max-bet toast is the bet gauge shown in its qualifying variant, built inside
        /// View.Game.Marshal.
        /// </summary>
        public void ShowNotMaxBetToast()
        {
            View.Game.Marshal(() => ShowBetGauge(false));
        }

        public void DisableIndicator()
        {
        }

        public void EnableIndicator()
        {
        }

        public void SetTotalQb(double qb)
        {
        }

        /// <summary>
        /// Delegates to the same manager refresh that InitializeQb awaits.
        /// </summary>
        public async Task RefreshQb()
        {
            await _featureManager.RefreshBetChancesForEnvelopes().ConfigureAwait(false);
        }

        #endregion

        #region IBetGaugeProvider and related methods

        private void ShowBetGauge(bool isNotQb)
        {
            _betGaugeShower.ShowTooltip(CreateQbTooltip(isNotQb));
        }

        /// <summary>
        /// Builds a gauge tooltip with show and hide callbacks that capture the tooltip node found
        /// at creation. Show sets the progress to current bet / max feature bet (bet 2 of max 8
        /// gives 0.25) and picks text_1 and dis when the bet does not qualify, otherwise text_0 and
        /// up. The last argument, long.MaxValue minus the remaining ticks, grows as the feature's
        /// end gets closer.
        /// </summary>
        private BetGaugeTooltip CreateQbTooltip(bool isNotQb)
        {
            var tooltipNode = GetTooltipNode();

            return new BetGaugeTooltip(() =>
                                       {
                                           var progress = tooltipNode?.FindById<ProgressBarNode>("candyProgress");
                                           if (progress != null)
                                           {
                                               progress.Numeric?.SetValues(0, (float)(_slotSession.CurrentBet.Bet / _slotSession.GetMaxFeatureBet().Bet), 1);
                                           }

                                           var securityFamousRedTooltip = tooltipNode?.FindById("halloweenTooltipStates");
                                           securityFamousRedTooltip?.SendEvent(isNotQb ? "text_1" : "text_0");

                                           var wordsBtnTooltip = tooltipNode?.FindById("wordsBtn");
                                           wordsBtnTooltip?.SendEvent(isNotQb ? "dis" : "up");

                                           var securityFamousRedTooltip2 = tooltipNode?.FindById("halloweenTooltip");
                                           securityFamousRedTooltip2?.SendEvent("show");
                                       },
                                       () =>
                                       {
                                           // Hiding is skipped once the operation has completed.
                                           if (!Operation.IsCompleted)
                                           {
                                               View.Game.MarshalAsync(() =>
                                                                      {
                                                                          var securityFamousRedTooltip = tooltipNode?.FindById("halloweenTooltip");
                                                                          securityFamousRedTooltip?.SendEvent("hide");
                                                                      });
                                           }
                                       },
                                       $"{QualifyingBetFeatures.FantasticRace.GetDescription()}",
                                       5000, long.MaxValue - _featureManager.TimeToEnd.Ticks);
        }

        private Node GetTooltipNode()
        {
            // Returns the first tooltip view of that type in the game view, or null when there is
            // none or GameView is null.
            return Operation.GameView?.FindByType<FantasticRace_panelTooltipViewBase>()?.FirstOrDefault();
        }

        private async Task CloseBetWarningAfterDelay()
        {
            await GameTimer.Wait(5000).ConfigureAwait(false);

            if (!Operation.IsCompleted)
            {
                View.Game.MarshalAsync(() =>
                {
                    var securityFamousRedTooltip = Operation.GameView?.FindById("halloweenTooltip");
                    securityFamousRedTooltip?.SendEvent("hide");
                });
            }
        }

        #endregion
        #region ISpinPauseProcessor

        public bool IsUiBlocking => false;
        public bool IsInterrupting => false;
        /// <summary>
        /// Returns false while the feature is off, and also on the spin that queues the good-luck
        /// tooltip; otherwise the result comes from the envelope toast check.
        /// </summary>
        public async Task<bool> ProcessSpinPause()
        {
            if (!IsEnabled())
            {
                _xEnvelopesAvailableSpinCounter = 0;
                return false;
            }

            // The good-luck tooltip needs the race tooltip to be in its hide state, so it never
            // stacks on a visible tooltip.
            if (_tooltipsEnabled && !_hasSpinsInCurrentRound && View.Tooltip.AnyActiveStateMarshal("hide_raceTooltip"))
            {
                _hasSpinsInCurrentRound = true;
                ShowTooltip(() => View.tooltip_show_game_goodLuckTooltip());
                return false;
            }

            return ShouldDisplayXPacksToast();
        }

        /// <summary>
        /// Requests the envelopes-available toast when enough envelopes are held. Example with min
        /// 5 and interval 100: the first qualifying pause at counter 0 requests it if the tooltip
        /// is hidden, and the counter then rises each pause until 99, where (99+1) % 100 == 0
        /// requests it again. If the tooltip is visible at a due pause, the counter is not
        /// advanced, so the same pause condition is checked again next time.
        /// </summary>
        private bool ShouldDisplayXPacksToast()
        {
            var minEnvelopesForTooltip = _clientProperties.Get<int>("fantastic_race.toasts.xEnvelopesAvailable.min", 5);
            var xEnvelopesAvailableInterval = _clientProperties.Get<int>("fantastic_race.toasts.xEnvelopesAvailable.interval", 100);
            if (_featureManager.EnvelopesCount < minEnvelopesForTooltip)
            {
                _xEnvelopesAvailableSpinCounter = 0;
                return false;
            }

            if (_tooltipsEnabled && _xEnvelopesAvailableSpinCounter == 0 || (_xEnvelopesAvailableSpinCounter + 1) % xEnvelopesAvailableInterval == 0)
            {
                if (View.Tooltip.AnyActiveStateMarshal("hide_raceTooltip"))
                {
                    _xEnvelopesAvailableSpinCounter++;
                    return true;
                }

                return false;
            }

            _xEnvelopesAvailableSpinCounter++;
            return false;
        }

        /// <summary>
        /// Ignores both flags and always returns the toast method.
        /// </summary>
        public System.Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            return ShowXEnvelopesAvailableToast;
        }

        private Task ShowXEnvelopesAvailableToast()
        {
            if (!_tooltipsEnabled) return Task.FromResult(true);

            // The flag is set when the toast is queued and cleared in AnimationCompleted.
            _xEnvelopesAvailableTooltipShown = true;
            ShowTooltip(() => View.tooltip_show_game_availableTooltip_Sync(true));
            return Task.FromResult(true);
        }
        #endregion

        /// <summary>
        /// Also true in the window after free spins report finished but before the state machine is
        /// back in any idle, spin, request or acceleration state, so the panel stays hidden through
        /// that transition.
        /// </summary>
        private bool IsFreeSpinsOrBonus()
        {
            return Operation.IsFreeSpinsOrBonus() || Operation.IsFreeSpinsOrBonusPopup() ||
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

        /// <summary>
        /// Applies IsEnabled's checks except the slot-group one, and returns null when the feature
        /// is not active. Example: total bet 1.5 with Qb 2 makes isNotQb true, which selects the
        /// disabled look.
        /// </summary>
        public BetGaugeTooltip GetGaugeTooltip()
        {
            if (!_featureManager.Enabled || _featureManager.State == null || _featureManager.TimeToEnd.TotalMilliseconds <= 0)
            {
                return null;
            }

            var isNotQb = _slotSession.TotalBet < _featureManager.Qb;
            return CreateQbTooltip(isNotQb);
        }

        /// <summary>
        /// Every panel tooltip goes through the shared queue with an empty hide callback and the
        /// same two timing values.
        /// </summary>
        private void ShowTooltip(System.Action show)
        {
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, () => { }, 4000, 2000));
        }

        public string FeatureName  => "FantasticRace";
        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.MiddleLeft;

        public void EnableTooltips() => _tooltipsEnabled = true;
        public void DisableTooltips() => _tooltipsEnabled = false;
        public BaseSlotGame SlotGame => _slotGame;
        public string ClientPropertyFeatureName => "fantastic_race";

        /// <summary>
        /// Collapses only from an expanded state, which here includes maximize_bonus unlike the
        /// click toggle; it logs the collapse and marks the view minimized.
        /// </summary>
        public void CollapseIndicator()
        {
            if (View.BtnPanel.AnyActiveState("default") || View.BtnPanel.AnyActiveState("maximize") ||
                View.BtnPanel.AnyActiveState("maximize_bonus"))
            {
                _featureClientEvents.IndicatorEvent(FantasticRacePanelEventValue.Collapsed);

                View.btnPanel_minimize_Sync(true);
                View.arrowBtn_hide_Sync(true);
                View.arrowBtn_up2_Sync(true);
                View.IsMinimized = true;
            }
        }

        /// <summary>
        /// Needs a chip_type entry and an amount other than -1, or it returns at once. The new
        /// completion source replaces any earlier one. If the manager accepts the envelopes, it
        /// waits for whichever comes first: the collect animation or 4000 ms.
        /// </summary>
        public async Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams)
        {
            var chipType = currencyParams.FirstOrDefault(par => par.Key == "chip_type");
            if (chipType == null) return;

            var amount = PaymentOptionExtensions.TryGetParamInt("amount", -1, currencyParams);
            if (amount == -1) return;

            var animationTaskCompletionSource = new TaskCompletionSource<bool>();
            _animationTaskCompletionSource = animationTaskCompletionSource;

            if (_featureManager.ProcessNewEnvelopes(chipType.Value, amount, null))
            {
                await Task.WhenAny(GameTimer.Wait(4000), animationTaskCompletionSource.Task).ConfigureAwait(false);
            }
        }

        public void FeatureOpenToast()
        {
            // Shows the headline-open tooltip in the panel's tooltip placeholder using fixed keys.
            _featureTooltipFactory.ShowHeadlineOpenTooltip(View.TooltipPlaceholder, "HEAD_LINE_OPEN", "fantastic_race_chips");
        }
    }
}
