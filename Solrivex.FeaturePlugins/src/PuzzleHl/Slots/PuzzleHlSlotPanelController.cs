/*
 * Drives the puzzle feature panel inside a slot game: it connects the view, the puzzle service, a
 * child sub-controller, the qualifying-bet behaviour and the indicator position behaviour. After
 * initialization it listens for arrow clicks, service updates, received chips and popup closes. On
 * start it subscribes to game state machine states, hiding the panel during free spins, scatter
 * and bonus and showing it again in idle or spin states. AnimateCurrency and ChipReceived share
 * _animationTaskCompletionSource: the first waits on it with a timeout, and the second (through
 * AnimationCompleted) completes it. When a contest panel controller is active, the panel hides
 * while that panel is maximized.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.FeaturePlugins.PuzzleHl.UI;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Machines.Common;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Solrivex.Machines;
using Solrivex.Machines.Slots;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.PuzzleHl.Slots
{
    public abstract class PuzzleHlSlotPanelController<TView> : CompositeController<GameOperation, TView>, 
        IQualifyingBetSupport, IPanelTooltipsSupport, IFeatureNameHolder, IIndicatorsPositionsSupport, IIndicatorCollapseBehavior, ISlotPanel
        where TView : Node, IPuzzleSlotIndicator
    {
        /// <summary>
        /// The single registered child is the sub-controller later fetched with GetChild in
        /// OnInitializeAsync and AnimationCompleted.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes => new List<CompositeChildRegistration>
        {
            new CompositeChildRegistration(typeof(PuzzleHlPanelSubController))
        };

        private readonly IPuzzleHlService _puzzleHlService;
        private readonly IViewFactory _viewFactory;
        private readonly IClientProperties _clientProperties;
        private readonly IPuzzleHlClientEvents _clientEvents;
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IndicatorsPositionsBehaviour _indicatorsPositionsBehaviour;
        private readonly IFeatureTooltipFactory _featureTooltipFactory;
        private readonly BaseSlotGame _slotGame;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        private readonly IControllerRegistry _controllerRegistry;
        
        private IContestPanelController _contestPanelController;
        
        private QualifyingBetBehavior _qbBehavior;
        
        /// <summary>
        /// Set by each AnimateCurrency call and completed by ChipReceived or AnimationCompleted; a
        /// newer call replaces it, so an older waiter can then end only through its timeout.
        /// </summary>
        private TaskCompletionSource<bool> _animationTaskCompletionSource;

        private int _xChipsAvailableSpinCounter;

        private bool _tooltipsEnabled = true;

        public PuzzleHlSlotPanelController(
            TView view,
            GameOperation operation,
            IPuzzleHlService puzzleHlService, 
            IViewFactory viewFactory, 
            IClientProperties clientProperties, 
            IPuzzleHlClientEvents clientEvents, 
            IPanelTooltipBehaviour panelTooltipBehaviour,
            IQualifyingBetService qualifyingBetService,
            IndicatorsPositionsBehaviour indicatorsPositionsBehaviour,
            IFeatureTooltipFactory featureTooltipFactory,
            IControllerRegistry controllerRegistry) : base(view, operation)
        {
            _puzzleHlService = puzzleHlService;
            _viewFactory = viewFactory;
            _clientProperties = clientProperties;
            _clientEvents = clientEvents;
            _panelTooltipBehaviour = panelTooltipBehaviour;
            _qualifyingBetService = qualifyingBetService;
            _indicatorsPositionsBehaviour = indicatorsPositionsBehaviour;
            _featureTooltipFactory = featureTooltipFactory;

            // The cast throws if the operation's GameView is not a BaseSlotGame; the state machine
            // and tooltip queue both come from that game's service container.
            _slotGame = (BaseSlotGame) operation.GameView;
            _gameStateMachine = _slotGame.SlotServiceContainer.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            _controllerRegistry = controllerRegistry;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);

            // Each handler is registered through the base class with paired subscribe and
            // unsubscribe delegates.
            SetupActionEventHandler(
                act => View.arrowBtnClicked += act,
                act => View.arrowBtnClicked -= act, OnArrowClicked);
            SetupEventHandler(
                act => _puzzleHlService.InfoUpdated += act,
                act => _puzzleHlService.InfoUpdated -= act, InfoUpdated);
            
            SetupActionEventHandler<int>(
                act => _puzzleHlService.ChipReceived += act,
                act => _puzzleHlService.ChipReceived -= act, ChipReceived);
            
            var subController = GetChild<PuzzleHlPanelSubController>();
            SetupActionEventHandler(
                act => subController.PuzzlePopupClosed += act,
                act => subController.PuzzlePopupClosed -= act, 
                OnPuzzlePopupClosed);

            // Runs only after the handlers are set, so an InfoUpdated during or after this call
            // can still create the behaviour if the service was not yet enabled.
            await InitializeQb().ConfigureAwait(false);
            _indicatorsPositionsBehaviour.Init(Operation, View, this);

            // Only the first active contest panel controller is tracked; if none exists,
            // IsContestPanelMaximized stays false.
            _contestPanelController = _controllerRegistry.GetActiveControllers().OfType<IContestPanelController>().FirstOrDefault();
            if (_contestPanelController != null)
            {
                SetupActionEventHandler(
                    act => _contestPanelController.PanelStateChanged += act,
                    act => _contestPanelController.PanelStateChanged -= act,
                    OnContestPanelStateChanged);
                // Draws this panel one level above the contest panel; the cast throws if that
                // controller is not an IController<Node>.
                View.DrawOrder = ((IController<Node>) _contestPanelController).View.DrawOrder + 1;
            }
        }

        private void OnContestPanelStateChanged()
        {
            // Right-side indicators ignore contest panel changes entirely.
            if (_indicatorsPositionsBehaviour.IsRightSideIndicator())
            {
                return;
            }

            // View changes are marshalled onto the game's context because the event may arrive
            // from elsewhere.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                if (IsContestPanelMaximized())
                {
                    if (!View.IsHidden)
                    {
                        View.Hide(true);
                    }
                }
                else
                {
                    if (View.IsHidden)
                    {
                        // Showing goes through ShowViewIfNeeded, so the panel stays hidden during
                        // free spins or bonus, or when the service is disabled.
                        ShowViewIfNeeded();
                    }
                }
            });
        }
        
        private bool IsContestPanelMaximized()
        {
            return _contestPanelController != null && 
                   _contestPanelController.IsVisible() && 
                   _contestPanelController.IsMaximized();
        }

        private void OnPuzzlePopupClosed()
        {
            // The one-piece-left case takes precedence: it initializes both tooltips with true but
            // queues only the keep-spinning tooltip, while the multiplier case queues only the
            // hurry tooltip.
            if (_puzzleHlService.NeedToShowOnePieceLeftTooltip)
            {
                _puzzleHlService.InitOnePieceLeftTooltip(true);
                _puzzleHlService.InitMultiplierTooltip(true);
                
                ShowTooltip(() => View.tooltip_show_game_keepSpinningTooltip());
                
            }
            else if (_puzzleHlService.NeedToShowMultiplierTooltip)
            {
                _puzzleHlService.InitMultiplierTooltip(true);
                
                ShowTooltip(() => View.tooltip_show_game_hurryTooltip());
            }
        }

        private async Task InfoUpdated()
        {
            // Creates the qualifying-bet behaviour at most once; later updates do nothing after a
            // successful creation.
            if (_qbBehavior is null)
            {
                await InitializeQb().ConfigureAwait(false);
            }
        }

        private async Task InitializeQb()
        {
            // When the service is disabled, _qbBehavior stays null, so InfoUpdated retries on the
            // next update.
            if (_puzzleHlService.Enabled)
            {
                _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
                if (_qbBehavior.BetIsNotQb())
                {
                    DisableIndicator();
                }
                else
                {
                    EnableIndicator();
                }
            }
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);
            
            // The handlers added here must match the set removed in OnStop, or handlers would stay
            // attached to the shared state machine after stopping.
            _gameStateMachine.BeginFreeSpins.Entered += HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered += HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered += HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered += HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered += HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered += HideViewIfNeeded;
            
            _gameStateMachine.Idle.Entered += ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered += ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered += ShowViewIfNeeded;
           
            _panelTooltipBehaviour.RegisterPanel(this);
        }

        protected override void OnStop()
        {
            base.OnStop();
            
            _gameStateMachine.BeginFreeSpins.Entered -= HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered -= HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered -= HideViewIfNeeded;
            
            _gameStateMachine.Idle.Entered -= ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered -= ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered -= ShowViewIfNeeded;

            // _qbBehavior may still be null if the service was never enabled.
            _qbBehavior?.Dispose();

            _indicatorsPositionsBehaviour?.Dispose();
            _panelTooltipBehaviour.RemovePanelRegistration(this);
        }

        private void ChipReceived(int amount)
        {
            // Completes any pending AnimateCurrency wait at once instead of leaving it to the 4000
            // ms timeout.
            if (!_puzzleHlService.Enabled || _puzzleHlService.State is null)
            {
                _animationTaskCompletionSource?.TrySetResult(true);
                return;
            }
            
            // Lowered for the duration of the flight; AnimationCompleted sets it back to 970.
            View.DrawOrder = 849;

            var collectView = _viewFactory.CreateView<PuzzleHl_panelPackCollectViewBase>();
            // A single chip shows no number; for example 2500 is shown in short coin format and 1
            // shows an empty label.
            collectView.Amount.Text = amount > 1 ? NumberFormatter.FormatCoinsShortRoundDown(amount) : "";
            ContextMarshaller.Marshal(View.Game, () =>
            {
                _indicatorsPositionsBehaviour.HolderView?.Parent.AddChild(collectView);
            });

            // Falls back to the panel button when the view has no node with id "targetPoint".
            var target = View.FindById("targetPoint") ?? View.PanelBtn;
            var targetPos = target.GetNodeCenter();

            var targetState = collectView.Modes.StateMachine.GetChildState("indicator");
            // Moves the collect view's Modes node from zero to the target, offset by the snowflake
            // holder's position and its origin Y. The duration is copied from the state's existing
            // enter action, or 0 if that is not an interval action.
            var moveAction = new InterpolateIntervalAction<Vector2D>
            {
                StartValue = Vector2D.Zero,
                EndValue = targetPos - collectView.SnowflakeHolder.TransformModel.Position - new Vector2D(0, collectView.SnowflakeHolder.TransformModel.Origin.Y),
                Duration = (targetState.EnterAction as AbstractIntervalAction)?.Duration ?? 0,
                InterpolateFunction = (start, end, progress) => collectView.Modes.TransformModel.Position = start + (end - start) * progress
            };
            
            // One below the panel, so the flying piece passes under the panel (for example, 848
            // while the panel is at 849).
            collectView.DrawOrder = View.DrawOrder - 1;

            // Replaces the "indicator" state's enter action. It runs the original enter action
            // alongside the move, then removes the collect view, plays the panel animation and
            // completes the pending wait.
            targetState.EnterAction = new SequenceAction(
                new ParallelIntervalAction((AbstractIntervalAction)targetState.EnterAction, moveAction),
                new FuncIntervalAction(() =>
                {
                    _indicatorsPositionsBehaviour.HolderView?.Parent.RemoveChild(collectView);
                    View.panelStates_panel_anim();
                    AnimationCompleted();
                })
            );
            
            collectView.blackout_blackout_on();
            // Starts the collect view's mode sequence; the wrapped enter action runs when its
            // "indicator" child state is entered.
            collectView.Modes_anim();
        }

        private void AnimationCompleted()
        {
            View.DrawOrder = 970;
            GetChild<PuzzleHlPanelSubController>().UpdateView();
            _animationTaskCompletionSource?.TrySetResult(true);
        }

        public bool IsEnabled()
        {
            // All four conditions must hold: service enabled, state present, time remaining above
            // zero, and the game not in the all-features-disabled slot group.
            return _puzzleHlService.Enabled 
                   && _puzzleHlService.State != null 
                   && _puzzleHlService.TimeToEnd.TotalSeconds > 0
                   && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId);
        }

        public string QbFeatureName => "puzzle_hl";
        public bool QbInCoins => true;
        public double GetQb()
        {
            return _puzzleHlService.Qb;
        }
        public double GetQbMultiplier()
        {
            return -1d;
        }

        public bool IsBetToastsNeeded()
        {
            return IsEnabled() && _clientProperties.Get("puzzleHl.toasts.bet_toast_enabled", true);
        }

        /// <summary>
        /// Read from client properties on each access, defaulting to 5 and 10 when the keys are
        /// missing.
        /// </summary>
        public int UnqualifiedBetToastInterval => _clientProperties.Get("puzzleHl.toasts.unqualified_bet_toast_interval", 5);
        public int NotMaxBetToastInterval => _clientProperties.Get("puzzleHl.toasts.max_bet_toast_interval", 10);

        public void ShowUnqualifiedBetToast()
        {
        }

        public void ShowNotMaxBetToast()
        {
        }

        public void DisableIndicator()
        {
            View.panelBtn_dis();
        }

        public void EnableIndicator()
        {
            View.panelBtn_up();
        }

        /// <summary>
        /// Does nothing while the service has no state.
        /// </summary>
        public void SetTotalQb(double qb)
        {
            if (_puzzleHlService.State != null)
            {
                _puzzleHlService.State.TotalQualifyBet = qb;
            }
        }
        
        public Task RefreshQb()
        {
            return Task.FromResult(VoidType.Value);
        }
        
        public string FeatureName => "PuzzleHl";
        
        public void EnableTooltips()
        {
            _tooltipsEnabled = true;
        }
        
        public void DisableTooltips()
        {
            _tooltipsEnabled = false;
        }

        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.MiddleLeft;
        public BaseSlotGame SlotGame => _slotGame;
        public string ClientPropertyFeatureName => "puzzle_hl";

        /// <summary>
        /// The IsMinimized check prevents a second Minimize, which would send another Minimized
        /// client event.
        /// </summary>
        public void CollapseIndicator()
        {
            if (!View.IsMinimized)
            {
                View.Minimize();
            }
        }

        /// <summary>
        /// The third clause treats a finished free-spins response as still free spins until the
        /// state machine reaches any idle, spin or request state. This covers the stretch between
        /// the last free spin and the return to normal play.
        /// </summary>
        private bool IsFreeSpinsOrBonus()
        {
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

        public async Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams)
        {
            // Returns without waiting when chip_type is missing, or when the amount parameter is
            // missing or equals the -1 default.
            var chipType = currencyParams.FirstOrDefault(par => par.Key == "chip_type");
            if (chipType == null)
            {
                return;
            }
            var amount = PaymentOptionExtensions.TryGetParamInt("amount", -1, currencyParams);
            if (amount == -1)
            {
                return;
            }

            // Stored before ProcessNewChips so a ChipReceived raised during that call can complete
            // this source.
            var animationTaskCompletionSource = new TaskCompletionSource<bool>();
            _animationTaskCompletionSource = animationTaskCompletionSource;
            
            if (_puzzleHlService.ProcessNewChips(chipType.Value, amount))
            {
                // Waits until the chip animation signals completion or 4000 ms pass, whichever
                // comes first; nothing is awaited when ProcessNewChips returns false.
                await Task.WhenAny(GameTimer.Wait(4000), animationTaskCompletionSource.Task).ConfigureAwait(false);
            }
        }

        public void FeatureOpenToast()
        {
            // The tooltip task is not awaited, so this returns before the tooltip finishes.
            _featureTooltipFactory.ShowHeadlineOpenTooltip(View.TooltipPlaceholder, "HEAD_LINE_OPEN", "puzzle_chips").ConfigureAwait(false);
        }

        private void ShowViewIfNeeded()
        {
            if (!IsFreeSpinsOrBonus() && _puzzleHlService.Enabled && View.IsHidden)
            {
                View.Show(true);
            }
        }

        private void HideViewIfNeeded()
        {
            if (IsFreeSpinsOrBonus() && _puzzleHlService.Enabled && !View.IsHidden)
            {
                View.Hide(true);
            }
        }

        private void OnArrowClicked()
        {
            // The ArrowClicked event is sent first; Maximize or Minimize then sends its own event,
            // so one click reports two panel events.
            _clientEvents.Panel(PuzzleHlPanelEventValue.ArrowClicked, null);
            
            if (View.IsMinimized)
            {
                View.Maximize();
            }
            else
            {
                View.Minimize();
            }
        }

        private void ShowTooltip(System.Action show)
        {
            // Queues the show action with an empty hide action in the game's position-based
            // tooltip queue rather than showing it directly.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, () => {}, 4000, 2000));
        }
    }
}
