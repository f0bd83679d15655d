/*
 * Runs the in-slot panel for the Candyland Magic feature: it shows the snowflake count and timer,
 * answers the slot's qualifying-bet, spin-pause and bet-gauge queries, and plays a collect
 * animation when snowflakes arrive. The constructor resolves shared slot services and registers
 * the panel for tooltips. OnInitialize wires manager and view events, and OnInitializeAsync builds
 * the qualifying-bet behaviour. OnStartAsync subscribes to state machine entries that hide the
 * panel during free spins, scatter and bonus and show it again in regular play, and OnStop removes
 * those subscriptions and registrations. AnimateCurrency and SnowflakesReceived share a
 * TaskCompletionSource, so a caller can wait for the collect animation to end.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.CandylandMagic.UI;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Components;
using Pulse.Scene;
using System.Collections.Generic;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines.Slots;
using Solrivex.Shared.Utils;
using ReelEngine;
using ReelEngine.DefaultGame;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.CandylandMagic.Slots
{
    public class CandylandMagicSlotPanelController : CompositeController<GameOperation, CandylandMagicSlotPanel>,
        IQualifyingBetSupport, ISpinPauseProcessor, IBetGaugeProvider, IPanelTooltipsSupport,
        IFeatureNameHolder, IIndicatorsPositionsSupport, IIndicatorCollapseBehavior, ISlotPanel
    {
        private readonly ICandylandMagicManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly ICandylandMagicClientEvents _featureClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;
        private readonly IFeatureTooltipFactory _featureTooltipFactory;

        private readonly BaseSlotGame _slotGame;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Resolved once from the slot service container in the constructor; it shows the
        /// qualifying-bet gauge tooltip built by CreateQbTooltip.
        /// </summary>
        private BetGaugeShower _betGaugeShower;
        /// <summary>
        /// Queue shared by slot panels; ShowTooltip puts this panel's game tooltips on it instead
        /// of showing them directly.
        /// </summary>
        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        private SlotSession _slotSession;

        /// <summary>
        /// Stays null while the feature is disabled, because InitializeQb returns early;
        /// InfoUpdated retries creating it on a later progress update.
        /// </summary>
        private QualifyingBetBehavior _qbBehavior;
        /// <summary>
        /// Toggled from outside through EnableTooltips and DisableTooltips; it gates the keep-track
        /// tooltip, the first-spin check and the snowflakes-available toast.
        /// </summary>
        private bool _tooltipsEnabled = true;
        private bool _xSnowflakesAvailableTooltipShown;
        /// <summary>
        /// Counts spins since the snowflakes-available toast last fired; ShouldDisplayXPacksToast
        /// uses it with the configured interval to decide the next firing.
        /// </summary>
        private int _xSnowflakesAvailableSpinCounter;
        /// <summary>
        /// Once set by the first qualifying spin pause it stays true, so that spin is skipped and
        /// toast counting starts on the following spin.
        /// </summary>
        private bool _hasSpinsInCurrentRound;
        /// <summary>
        /// Set by AnimateCurrency for each awarded amount and completed by SnowflakesReceived,
        /// either at the end of the collect animation or at once when the feature is off.
        /// </summary>
        private TaskCompletionSource<bool> _animationTaskCompletionSource;
        /// <summary>
        /// Makes the spin-up tooltip queue at most once for this controller.
        /// </summary>
        private bool _spinUpTooltipShown;

        public CandylandMagicSlotPanelController(
            CandylandMagicSlotPanel view,
            GameOperation operation,
            ICandylandMagicManager featureManager,
            IClientProperties clientProperties,
            ICandylandMagicClientEvents featureClientEvents,
            IViewFactory viewFactory,
            IQualifyingBetService qualifyingBetService,
            IPanelTooltipBehaviour panelTooltipBehaviour,
            IIndicatorCollapseManager indicatorCollapseManager,
            IndicatorsPositionsBehaviour ipBehaviour,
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
            _featureTooltipFactory = featureTooltipFactory;

            // The game view is cast to BaseSlotGame, so the controller only works inside slot
            // games; the state machine, bet gauge shower and tooltip queue all come from its
            // service container.
            _slotGame = (BaseSlotGame) Operation.GameView;
            _gameStateMachine = _slotGame.SlotServiceContainer
                .GetService<IGameStateMachineProvider>()
                .GameStateMachine;
            _betGaugeShower = _slotGame.SlotServiceContainer.GetService<BetGaugeShower>();
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();

            // Paired with RemovePanelRegistration in OnStop.
            _panelTooltipBehaviour.RegisterPanel(this);
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                // Registers the sub-controller that OnInitialize and TryShowKeepTrackTooltip later
                // fetch with GetChild.
                return new List<CompositeChildRegistration>
                {
                    new CompositeChildRegistration(typeof(CandylandMagicPanelSubController))
                };
            }
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);
            var slotGame = (BaseSlotGame) Operation.GameView;
            // The slot session must be set before OnStartAsync, which reads its GameId, and before
            // bet gauge tooltips compute the bet ratio.
            _slotSession = slotGame.SlotServiceContainer.GetService<SlotSession>();
            await InitializeQb();
        }

        private async Task InitializeQb()
        {
            // With the feature off, no tooltip view and no qualifying-bet behaviour are made;
            // InfoUpdated calls this method again once progress arrives.
            if (!_featureManager.Enabled)
                return;

            var slotGame = (BaseSlotGame) Operation.GameView;
            var gameResources = slotGame.SlotServiceContainer.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            // The tooltip view is only built for a non-custom HUD; if the provider is not a
            // SolrivexGameResourcesProvider, the cast gives null and no view is built.
            // GetTooltipNode later finds this view by type.
            if (gameResources != null && !gameResources.IsCustomHud)
            {
                var tooltips = _viewFactory.CreateView<CandylandMagic_panelTooltipViewBase>(null);
                // 849 is the same draw order the panel takes while snowflakes are being collected.
                tooltips.DrawOrder = 849;
                tooltips.Initialize();
                // The node tree is changed on the game context, and the view is parented under the
                // node with id "hudMovingNode".
                ContextMarshaller.Marshal(View.Game, () => Operation.GameView.FindById("hudMovingNode").AddChild(tooltips));
            }

            _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
            // The indicator starts disabled when the current bet does not qualify and enabled
            // otherwise.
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
            // The manager and view events are hooked through SetupActionEventHandler with add and
            // remove delegates, so the base controller can detach them.
            SetupActionEventHandler<SnowflakesReceivedArgs>(act => _featureManager.SnowflakesReceived += act,
                act => _featureManager.SnowflakesReceived -= act, SnowflakesReceived, false);
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, InfoUpdated, false);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, CollapseRestoreClicked, false);
            
            // The child registered in ChildControllerTypes; when its feature closes, the
            // keep-track tooltip is tried again.
            var subController = GetChild<CandylandMagicPanelSubController>();
            SetupEventHandler(act => subController.FeatureClosed += act, act => subController.FeatureClosed -= act,
                TryShowKeepTrackTooltip, false);

            _ipBehaviour.Init(Operation, View, this);
            View.OnUpdate += OnUpdate;
            // The collapse manager may collapse the panel at once; it calls back into
            // CollapseIndicator.
            _indicatorCollapseManager.TryToCollapseIndicator(this);
            var state = _featureManager.State;
            var chipsCount = _featureManager.GetSnowflakesCount(state);
            // Seeds the counter with the current snowflake count in a short, rounded-down coin
            // format; InfoUpdated and AnimateIndicator refresh it later.
            View.CurrencyAmount.Text = NumberFormatter.FormatCoinsShort2RoundDown(chipsCount);
        }

        /// <summary>
        /// Remembers that the indicator was disabled, so EnableIndicator replays the part animation
        /// only when it goes from disabled to enabled.
        /// </summary>
        private bool _previousDisable;

        /// <summary>
        /// async void event handler: it runs the late qualifying-bet setup when that was skipped at
        /// start, then refreshes the snowflake count.
        /// </summary>
        private async void InfoUpdated()
        {
            if (_qbBehavior == null)
            {
                await InitializeQb();
            }

            var state = _featureManager.State;
            var chipsCount = _featureManager.GetSnowflakesCount(state);
            View.CurrencyAmount.Text = NumberFormatter.FormatCoinsShort2RoundDown(chipsCount);
        }

        private void CollapseRestoreClicked()
        {
            // Runs on the game context. The panel minimizes when it is in the "default" or
            // "maximize" mode and maximizes from any other mode, so the arrow button toggles.
            ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                if (View.Modes.AnyActiveState("default") ||
                    View.Modes.AnyActiveState("maximize"))
                {
                    View.Minimize();
                }
                else
                {
                    View.Maximize();
                }
            }
            );
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync();
            var keepTrackShown = false;
            // The keep-track tooltip is tried only while the feature is live and tooltips are
            // allowed.
            if (IsEnabled() && _tooltipsEnabled)
            {
                keepTrackShown = await TryShowKeepTrackTooltip().ConfigureAwait(false);
            }

            // When no keep-track tooltip appeared, the game id is recorded once in the manager's
            // SessionMachines; the Contains check keeps it from being added twice.
            if (IsEnabled() && !keepTrackShown && _tooltipsEnabled && !_featureManager.SessionMachines.Contains(_slotSession.GameId))
            {
                _featureManager.SessionMachines.Add(_slotSession.GameId);
            }
            
            // Entering free spins, free-spins recovery, scatter or bonus hides the panel; entering
            // idle, auto or regular spins shows it again. OnStop must remove exactly this set of
            // handlers.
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
            // Returns the child's result, true when the keep-track tooltip was shown.
            return await GetChild<CandylandMagicPanelSubController>().TryToShowKeepTrackTooltip().ConfigureAwait(false);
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

            // Null-conditional, because _qbBehavior is never created while the feature is
            // disabled.
            _qbBehavior?.Dispose();
            _ipBehaviour?.Dispose();
            _panelTooltipBehaviour.RemovePanelRegistration(this);
        }

        private void ShowViewIfNeeded()
        {
            // The panel is shown only if it is hidden, the feature is enabled and no free spins or
            // bonus are still running, so repeated idle entries do nothing.
            if (!IsFreeSpinsOrBonus() && _featureManager.Enabled && View.IsHidden)
            {
                View.ShowAfterFsOrBonus();
            }
        }

        private void HideViewIfNeeded()
        {
            // The mirror of ShowViewIfNeeded: the panel is hidden only while free spins or bonus
            // run and only if it is visible now.
            if (IsFreeSpinsOrBonus() && _featureManager.Enabled && !View.IsHidden)
            {
                View.HideOnFsOrBonus();
            }
        }

        private void OnUpdate()
        {
            // Called on every view update, so the timer text follows the manager's remaining time.
            var remainingTime = _featureManager.TimeToEnd;
            FillTimer(remainingTime);
        }

        private void FillTimer(TimeSpan remainingTime)
        {
            // When the manager turns the timer off, the timer background state machine gets
            // "timer_hide" (sent only if needed) and the text is left as it is.
            if (!_featureManager.ShowTimer)
            {
                View.TimerBGStates.SendEventIfNeeded("timer_hide");
            }
            else
                View.TimerTxt.Text = TimeUtils.FormatFeatureTimer(remainingTime, "CandylandMagic");
        }

        private void SnowflakesReceived(SnowflakesReceivedArgs args)
        {
            // With the feature off or no state, no animation plays, but the waiting source is
            // still completed so AnimateCurrency does not wait for its 4000 ms timeout.
            if (!_featureManager.Enabled || _featureManager.State == null)
            {
                _animationTaskCompletionSource?.TrySetResult(true);
                return;
            }
            
            // Puts the panel at 849; the collect view below is drawn one step under it, at 848.
            View.DrawOrder = 849;
            var collectView = _viewFactory.CreateView<CandylandMagic_panelPackCollectViewBase>(null);
            ContextMarshaller.Marshal(View.Game, () =>
            {
                // The collect view goes under the parent of the indicator holder view, or nowhere
                // when there is no holder view.
                _ipBehaviour.HolderView?.Parent.AddChild(collectView);
            });

            // The flying snowflake aims at the "targetPoint" node when there is one, and otherwise
            // at the panel button centre.
            var targetNode = View.FindById("targetPoint") ?? View.PanelBtn;
            var targetPos = targetNode.GetNodeCenter();
            
            // The piggy flag picks the "indicator_piggy" or "indicator" child state, whose enter
            // action is extended below before the mode is triggered.
            var indicatorState = collectView.Modes.StateMachine.GetChildState(args.PiggyCollected ? "indicator_piggy" : "indicator");
            collectView.Amount.Text = NumberFormatter.FormatCoinsShort2RoundDown(args.Amount);
            collectView.Amount_piggy.Text = NumberFormatter.FormatCoinsShort2RoundDown(args.Amount);
            
            // Moves the whole collect view from zero to the offset that takes the snowflake holder
            // onto the target, allowing for the holder's vertical origin. For example, with a
            // target at (500, 300), the holder at (100, 100) and origin Y 20, the end offset is
            // (400, 180). It runs for as long as the state's own enter animation.
            var actionPos = new InterpolateIntervalAction<Vector2D>
            {
                StartValue = Vector2D.Zero,
                EndValue = targetPos - collectView.SnowflakeHolder.TransformModel.Position - new Vector2D(0,
                               collectView.SnowflakeHolder.TransformModel.Origin.Y),
                Duration = ((AbstractIntervalAction) indicatorState.EnterAction).Duration,
                InterpolateFunction = (start, end, progress) =>
                    collectView.Modes.TransformModel.Position = start + (end - start) * progress
            };

            collectView.DrawOrder = View.DrawOrder - 1;
            // The state's enter action is replaced with its original animation run in parallel
            // with the move, followed by a cleanup step. It must be set before Modes_anim or
            // Modes_anim_piggy enters the state, and the cast expects the original to be an
            // interval action.
            indicatorState.EnterAction = new SequenceAction(
                new ParallelIntervalAction((AbstractIntervalAction) indicatorState.EnterAction, actionPos),
                new FuncIntervalAction(() =>
                {
                    // Cleanup: the collect view is removed, the panel plays its receive animation
                    // and updates the count, the tooltip flag is reset, and any awaiting
                    // AnimateCurrency is released.
                    _ipBehaviour.HolderView?.Parent.RemoveChild(collectView);
                    AnimateIndicator();
                    AnimationCompleted();
                    _animationTaskCompletionSource?.TrySetResult(true);
                }, true));
            collectView.blackout_blackout_on();
            
            // Triggering the mode enters the indicator state chosen above, which starts the
            // combined animation.
            if(args.PiggyCollected)
                collectView.Modes_anim_piggy();
            else
                collectView.Modes_anim();
        }

        private void AnimateIndicator()
        {
            // From any regular panel state the "regular_anim" event is sent, and from any
            // challenge state the "challenge_anim" event; in any other state no panel animation
            // plays, but the count is still updated.
            if (View.PanelStates.StateIn("regular", "challenge_regular", "regular_anim", "regular_static"))
            {
                View.PanelStates.SendEventIfNeeded("regular_anim");
            }
            else if (View.PanelStates.StateIn("challenge", "regular_challenge", "challenge_anim", "challenge_static"))
            {
                View.PanelStates.SendEventIfNeeded("challenge_anim");
            }

            var state = _featureManager.State;
            var chipsCount = _featureManager.GetSnowflakesCount(state);
            View.CurrencyAmount.Text = NumberFormatter.FormatCoinsShort2RoundDown(chipsCount);
        }

        private void AnimationCompleted()
        {
            _xSnowflakesAvailableTooltipShown = false;
        }

        /// <summary>
        /// Qualifying bet is reported in coins, as the total qualifying bet from the feature state,
        /// or 0 when there is no state.
        /// </summary>
        public string QbFeatureName => string.Empty;
        public bool QbInCoins => true;

        public double GetQb()
        {
            return _featureManager.State?.TotalQualifyBet ?? 0;
        }

        public double GetQbMultiplier()
        {
            return 0;
        }

        public bool IsBetToastsNeeded()
        {
            // Bet toasts need the feature to be live and the client property
            // "candyland_magic.toasts.betToastsEnabled", which defaults to true.
            return IsEnabled()
                   && _clientProperties.Get("candyland_magic.toasts.betToastsEnabled", true);
        }

        /// <summary>
        /// Interval values come from client properties, with defaults of 5 for unqualified-bet
        /// toasts and 10 for not-max-bet toasts.
        /// </summary>
        public int UnqualifiedBetToastInterval => _clientProperties.Get(
            "candyland_magic.toasts.unqualifiedBet.interval", 5);

        public int NotMaxBetToastInterval => _clientProperties.Get(
            "candyland_magic.toasts.notMaxBet.interval", 10);

        public void ShowNotMaxBetToast()
        {
            // The not-max-bet case passes false, so the tooltip shows the qualifying text and the
            // enabled button style.
            ContextMarshaller.Marshal(View.Game, () => ShowBetGauge(false));
        }
        
        public void DisableIndicator()
        {
            _previousDisable = true;
            // The button goes to its disabled look and the part animation to empty, and the flag
            // is set so the next enable replays the part animation.
            View.panelBtn_dis_Sync(false);
            View.partAnimStates_part_empty_Sync(false);
        }

        public void EnableIndicator()
        {
            // The button always returns to "up", but the part animation replays only after a
            // disable.
            View.panelBtn_up_Sync(false);
            if (_previousDisable)
            {
                View.partAnimStates_part_anim_Sync(false);
                _previousDisable = false;
            }
        }

        public void SetTotalQb(double qb)
        {
            // Ignored when there is no feature state, since the value is stored on that state.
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
            var tooltipNode = GetTooltipNode();
            return new BetGaugeTooltip(
                () =>
                {
                    // The progress bar is filled with the current bet divided by the max feature
                    // bet, within 0 to 1; for example, a bet of 50 against a max of 200 gives
                    // 0.25.
                    tooltipNode?.FindById<ProgressBarNode>(
                            "candyProgress")
                        ?.Numeric?.SetValues(0f,
                            (float) (_slotSession.CurrentBet.Bet / _slotSession.GetMaxFeatureBet().Bet), 1f);

                    // When the bet does not qualify, the tooltip switches to "text_1" and disables
                    // the words button; otherwise it uses "text_0" and "up".
                    tooltipNode?.FindById("halloweenTooltipStates")?.SendEvent(isNotQb ? "text_1" : "text_0");

                    tooltipNode?.FindById("wordsBtn")?.SendEvent(isNotQb ? "dis" : "up");

                    tooltipNode?.FindById("halloweenTooltip")?.SendEvent("show");
                },
                () =>
                {
                    // Hiding is skipped once the operation has completed, and otherwise is
                    // marshalled onto the game context.
                    if (!Operation.IsCompleted)
                    {
                        ContextMarshaller.MarshalAsync(View.Game,
                            () => { tooltipNode?.FindById("halloweenTooltip")?.SendEvent("hide"); });
                    }
                },
                QualifyingBetFeatures.CandylandMagic.GetDescription(),
                5000,
                long.MaxValue - _featureManager.TimeToEnd.Ticks);
        }

        private Node GetTooltipNode()
        {
            // Returns the first tooltip view of this feature in the game view, or null when
            // InitializeQb made none because the HUD is custom or the feature was off.
            return Operation.GameView
                ?.FindByType<CandylandMagic_panelTooltipViewBase>()
                ?.FirstOrDefault();
        }

        public bool IsUiBlocking => false;
        public bool IsInterrupting => false;

        public async Task<bool> ProcessSpinPause()
        {
            // While the feature is not live, the toast counter resets, so counting starts fresh
            // when the feature returns.
            if (!IsEnabled())
            {
                _xSnowflakesAvailableSpinCounter = 0;
                return false;
            }

            if (!_spinUpTooltipShown)
            {
                ShowSpinUpTooltip();
                _spinUpTooltipShown = true;
            }

            // On the first pause with tooltips on and the tooltip hidden, the round is marked and
            // false is returned, so the toast check only starts on later spins.
            if (_tooltipsEnabled && !_hasSpinsInCurrentRound && View.Tooltip.AnyActiveStateMarshal("hide_Tooltip"))
            {
                _hasSpinsInCurrentRound = true;
                return false;
            }

            // From here the spin pause depends on whether the snowflakes-available toast should
            // fire.
            return ShouldDisplayXPacksToast();
        }

        public bool IsEnabled()
        {
            bool enable;
            // The feature is off when the manager is disabled, when there is no state, when no
            // time remains, or when this game id is in the group of slots with every feature
            // disabled.
            if (!_featureManager.Enabled || _featureManager.State == null || _featureManager.TimeToEnd.TotalSeconds <= 0)
                enable = false;
            else if (
                SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId))
                enable = false;
            else
                enable = true;

            return enable;
        }

        private bool ShouldDisplayXPacksToast()
        {
            // Below the configured minimum snowflake count (default 5), the counter resets and no
            // toast fires.
            var minCoins = _clientProperties.Get("candyland_magic.toasts.xEnvelopesAvailable.min", 5);

            if (_featureManager.GetSnowflakesCount(_featureManager.State) < minCoins)
            {
                _xSnowflakesAvailableSpinCounter = 0;
                return false;
            }

            var frequency = _clientProperties.Get("candyland_magic.toasts.xEnvelopesAvailable.interval", 100);
            // By operator precedence this reads (tooltips enabled and counter at 0) or ((counter +
            // 1) divisible by frequency). With the default frequency of 100, the toast fires at
            // counter 0, spins with counter 1 to 98 only count, and it fires again at counter 99.
            if (_tooltipsEnabled && _xSnowflakesAvailableSpinCounter == 0 ||
                (_xSnowflakesAvailableSpinCounter + 1) % frequency == 0)
            {
                // When the tooltip is visible at a firing point, false is returned without
                // counting, so the same point is tried again on the next spin.
                if (View.Tooltip.AnyActiveStateMarshal("hide_Tooltip"))
                {
                    _xSnowflakesAvailableSpinCounter++;
                    return true;
                }

                return false;
            }

            _xSnowflakesAvailableSpinCounter++;
            return false;
        }

        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            // The same post-process task is returned whatever the blocking and exit flags are.
            return ShowSnowflakesAvailableToast;
        }

        private Task ShowSnowflakesAvailableToast()
        {
            if (_tooltipsEnabled == false)
                return Task.FromResult(true);

            // Only records that the snowflakes-available toast was shown; AnimationCompleted
            // clears this flag after the next collect animation.
            _xSnowflakesAvailableTooltipShown = true;
            return Task.FromResult(true);
        }

        public void ShowUnqualifiedBetToast()
        {
            ShowTooltip(() => View.tooltip_show_game_raiseBetTooltip());
        }

        private void ShowSpinUpTooltip()
        {
            ShowTooltip(() => View.tooltip_show_game_spinUpTooltip());
        }

        private bool IsFreeSpinsOrBonus()
        {
            // True while the operation is in free spins or bonus, or shows one of their popups. It
            // is also true when the current response holds free spins whose event is "finished"
            // and the state machine is in none of the regular spin-cycle states, which covers the
            // end of free spins before play returns to idle.
            return (Operation.IsFreeSpinsOrBonus() || Operation.IsFreeSpinsOrBonusPopup()) ||
                   (_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"
                    && (!_gameStateMachine.RootState.AnyActiveState("idle") &&
                        !_gameStateMachine.RootState.AnyActiveState("regularSpin") &&
                        !_gameStateMachine.RootState.AnyActiveState("AutoSpin") &&
                        !_gameStateMachine.RootState.AnyActiveState("accelerate") &&
                        !_gameStateMachine.RootState.AnyActiveState("makeRequest") &&
                        !_gameStateMachine.RootState.AnyActiveState("waitAccelerationcomplete") &&
                        !_gameStateMachine.RootState.AnyActiveState("waitRequest")));
        }

        public BetGaugeTooltip GetGaugeTooltip()
        {
            // No gauge tooltip is made while the feature is off, has no state, or has no time
            // left.
            if (!_featureManager.Enabled || _featureManager.State == null)
                return null;

            if (_featureManager.TimeToEnd.TotalMilliseconds <= 0)
                return null;

            var isNotQb = _qbBehavior.BetIsNotQb();
            return CreateQbTooltip(isNotQb);
        }

        private void ShowTooltip(Action show)
        {
            // Game tooltips go through the shared queue with an empty hide action.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, () => { }, 4000, 2000));
        }

        public string FeatureName => "CandylandMagic";
        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.BottomRight;

        public void EnableTooltips()
        {
            _tooltipsEnabled = true;
        }

        public void DisableTooltips()
        {
            _tooltipsEnabled = false;
        }

        public BaseSlotGame SlotGame => _slotGame;
        public string ClientPropertyFeatureName => "candyland_magic";

        public void CollapseIndicator()
        {
            // Collapsing is allowed only from the default, maximize or maximize_bonus modes;
            // otherwise the event is not sent and nothing changes.
            if (!View.Modes.AnyActiveState("default") && !View.Modes.AnyActiveState("maximize") &&
                !View.Modes.AnyActiveState("maximize_bonus")) return;
            // The collapse client event is sent before the view is switched to its minimized mode
            // and arrow state.
            _featureClientEvents.IndicatorEvent(CandylandMagicPanelEventValue.Collapsed);

            View.Modes_minimize_Sync(true);
            View.arrowBtn_up2_Sync(true);
            View.IsMinimized = true;
        }

        public async Task AnimateCurrency(List<Network.Api.Common.Dto.MapEntryStringValueDTO> currencyParams)
        {
            // Reads the "amount" entry from the currency parameters; -1 means it was not there,
            // and then nothing happens.
            var amount = PaymentOptionExtensions.TryGetParamInt("amount", -1, currencyParams);
            if (amount != -1)
            {
                var animationTaskCompletionSource = new TaskCompletionSource<bool>();
                // Set before ProcessNewSnowflakes so that SnowflakesReceived, if it runs,
                // completes this source.
                _animationTaskCompletionSource = animationTaskCompletionSource;
                // The wait happens only when the manager accepts the snowflakes, and it ends when
                // the collect animation finishes or after 4000 ms, whichever comes first.
                if(_featureManager.ProcessNewSnowflakes(amount, null))
                    await Task.WhenAny(GameTimer.Wait(4000), animationTaskCompletionSource.Task).ConfigureAwait(false);
            }
        }

        public void FeatureOpenToast()
        {
            // Shows the feature's headline-open tooltip at the view's tooltip placeholder.
            _featureTooltipFactory.ShowHeadlineOpenTooltip(View.TooltipPlaceholder, "HEAD_LINE_OPEN", "candy_land_magic_chips");
        }
    }
}
