/*
 * Drives the plinko feature's in-slot panel, keeping its ball count, round progress bar and
 * countdown timer in line with IPlinkoService, and hiding the panel while the feature is
 * unavailable for this machine, room or time. OnInitialize wires the view buttons and the service
 * events, takes shared slot services from the game's service container and hooks a per-frame
 * OnUpdate; OnStop detaches that hook and disposes the behaviours. When balls arrive, three disks
 * fly from the TotalWinHolder node to the panel, the progress bar is tweened, and tooltips go
 * through a shared position-based queue. The controller also answers the host slot's
 * qualifying-bet, bet-gauge, spin-pause and indicator-collapse hooks, and AnimateCurrency waits on
 * a completion source that AnimateNewBalls resolves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Plinko.Dto;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.FeaturePlugins.Plinko.Slots
{
    public class PlinkoSlotPanelController : OperationControllerBase<GameOperation, PlinkoSlotPanel>,
        IQualifyingBetSupport, IBetGaugeProvider, IPanelTooltipsSupport, IFeatureNameHolder, IIndicatorsPositionsSupport, ISpinPauseProcessor, IIndicatorCollapseBehavior, ISlotPanel
    {
        private readonly IViewFactory _viewFactory;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IPlinkoService _plinkoService;
        private readonly IClientProperties _clientProperties;
        private readonly IPlinkoClientEvents _plinkoClientEvents;
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        private readonly IOrientationConfiguration _orientationConfiguration;
        private QualifyingBetBehavior _qbBehavior;
        private BetGaugeShower _betGaugeShower;
        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        /// <summary>
        /// Gates every queued indicator tooltip and the ends-soon toast; flipped by EnableTooltips
        /// and DisableTooltips.
        /// </summary>
        private bool _tooltipsEnabled = true;
        /// <summary>
        /// Makes the good-luck tooltip appear at most once for the life of this controller.
        /// </summary>
        private bool _goodLuckShown = false;
        private SlotSession _slotSession;
        /// <summary>
        /// Read from client properties on the first DisplayTimer call and reused on later frames.
        /// </summary>
        private int? _flashingTimerMinutes;
        private ActionActivator _actionActivator;
        /// <summary>
        /// Set once the ends-soon toast fires, so it is queued at most once.
        /// </summary>
        private bool _beforeEndToastShown = false;
        private int? _secondsBeforeEnd;
        private BaseSlotGame _slotGame;
        /// <summary>
        /// Created by AnimateCurrency and resolved by AnimateNewBalls when it finishes or has no
        /// TotalWinHolder to fly from.
        /// </summary>
        private TaskCompletionSource<bool> _animationTaskCompletionSource;

        public PlinkoSlotPanelController(
            PlinkoSlotPanel view, GameOperation operation,
            IViewFactory viewFactory,
            IQualifyingBetService qualifyingBetService,
            IPlinkoService plinkoService,
            IClientProperties clientProperties,
            IPlinkoClientEvents plinkoClientEvents,
            IPanelTooltipBehaviour panelTooltipBehaviour,
            IFlowCoordinator flowCoordinator,
            IndicatorsPositionsBehaviour ipBehaviour,
            IIndicatorCollapseManager indicatorCollapseManager,
            IOrientationConfiguration orientationConfiguration)
            : base(view,
                operation)
        {
            _viewFactory = viewFactory;
            _qualifyingBetService = qualifyingBetService;
            _plinkoService = plinkoService;
            _clientProperties = clientProperties;
            _plinkoClientEvents = plinkoClientEvents;
            _panelTooltipBehaviour = panelTooltipBehaviour;
            _flowCoordinator = flowCoordinator;
            _ipBehaviour = ipBehaviour;
            _indicatorCollapseManager = indicatorCollapseManager;
            _orientationConfiguration = orientationConfiguration;
            // Registered here so the tooltip behaviour knows this panel; OnStop removes the
            // registration.
            _panelTooltipBehaviour.RegisterPanel(this);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            // Each handler is given both an add lambda and a remove lambda for the same event.
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, ArrowClicked);
            SetupEventHandler(act => View.plingoBtnClicked += act, act => View.plingoBtnClicked -= act, ButtonClicked);
            SetupActionEventHandler<int>(act => _plinkoService.BallsReceived += act, act => _plinkoService.BallsReceived -= act, BallsReceived);
            SetupActionEventHandler(act => _plinkoService.InfoUpdated += act, act => _plinkoService.InfoUpdated -= act, InfoUpdated);

            // The cast requires GameView to be a BaseSlotGame; any other type throws
            // InvalidCastException here.
            _slotGame = (BaseSlotGame)Operation.GameView;
            _slotSession = _slotGame.SlotServiceContainer.GetService<SlotSession>();
            _betGaugeShower = _slotGame.SlotServiceContainer.GetService<BetGaugeShower>();
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            // The tooltip view is added under hudMovingNode only for a
            // SolrivexGameResourcesProvider without a custom HUD; otherwise GetTooltipNode finds
            // nothing and the gauge tooltips are skipped or returned as null.
            if (_slotGame.SlotServiceContainer.GetService<IGameResourcesProvider>() is SolrivexGameResourcesProvider solrivexGameResourcesProvider &&
                !solrivexGameResourcesProvider.IsCustomHud)
            {
                GameViewHelper.AddViewToContentHolder<PlinGo_panelTooltipViewBase>(_viewFactory, Operation.GameView, "hudMovingNode");
            }

            // _qbBehavior has to exist before the OnUpdate subscription below, because OnUpdate
            // calls it without a null check.
            _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
            _ipBehaviour.Init(Operation, View, this);
            View.OnUpdate += OnUpdate;

            DisplayBallsCount();
            DisplayProgress();
            // Sets the starting visibility. Displayed is logged only when the panel actually
            // starts visible.
            View.Hidden = !IsEnabled();
            if (IsEnabled())
            {
                _plinkoClientEvents.Panel(PlinkoPanelEventValue.Displayed);
            }

            _indicatorCollapseManager.TryToCollapseIndicator(this);
        }

        private void InfoUpdated()
        {
            // Only shows the panel, on a hidden-to-enabled change, and logs Displayed once for it.
            // Hiding is left to OnUpdate.
            if (View.Hidden && IsEnabled())
            {
                _plinkoClientEvents.Panel(PlinkoPanelEventValue.Displayed);
                View.Hidden = false;
            }

            DisplayBallsCount();
            DisplayProgress();
        }

        private void BallsReceived(int addedBalls)
        {
            if (IsEnabled())
            {
                // The task is not awaited, so the service event returns at once while the disks
                // fly.
                AnimateNewBalls(addedBalls).ConfigureAwait(false);
            }
        }

        private async Task ButtonClicked()
        {
            // A missing state counts as round 0. If the round differs after the popup closes, the
            // spin-to-get tooltip is queued.
            int oldRound = _plinkoService.State?.CurrentRound ?? 0;
            _plinkoClientEvents.Panel(PlinkoPanelEventValue.Clicked);
            await _flowCoordinator.ExecuteAction("plinko.popup");
            DisplayBallsCount();
            DisplayProgress();
            int newRound = _plinkoService.State?.CurrentRound ?? 0;
            if (newRound != oldRound)
            {
                TooltipSpinToGet();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.OnUpdate -= OnUpdate;
            _qbBehavior?.Dispose();
            _ipBehaviour?.Dispose();
            _panelTooltipBehaviour.RemovePanelRegistration(this);
        }

        private void ArrowClicked()
        {
            // SwitchExpandedState returns the new state; the arrow and the logged event follow it.
            var isExpanded = this.View.SwitchExpandedState();
            if (isExpanded)
            {
                _plinkoClientEvents.Panel(PlinkoPanelEventValue.Expanded);
                View.arrowBtn_up();
            }
            else
            {
                _plinkoClientEvents.Panel(PlinkoPanelEventValue.Collapsed);
                View.arrowBtn_up2();
            }
        }

        private void OnUpdate()
        {
            // OnUpdate runs every frame. Once the feature becomes unavailable it hides the panel
            // and logs Hidden only on the visible-to-hidden transition.
            if (!IsEnabled())
            {
                if (!View.Hidden)
                {
                    _plinkoClientEvents.Panel(PlinkoPanelEventValue.Hidden);
                }
                View.Hidden = true;
                return;
            }

            DisplayTimer();
            // The panel shows the dis look while the current bet does not qualify and the normal
            // look otherwise.
            if (_qbBehavior.BetIsNotQb())
            {
                View.Panel.SendEvent("dis");
            }
            else
            {
                View.Panel.SendEvent("normal");
            }

            // Hidden during a bonus, and in portrait also while free spins or a bonus popup are
            // running.
            View.HideShowPanelOnCondition(() => Operation.IsBonus() || (_orientationConfiguration.IsPortrait && Operation.IsInFreeSpinsOrBonusPopup()));
        }

        private void DisplayTimer()
        {
            var timeToEnd = _plinkoService.TimeToEnd;
            // The default is 120 seconds. With 01:59 left, 119 <= 120, so the toast is queued, but
            // only while the tooltip sits in tooltip_empty and tooltips are enabled.
            _secondsBeforeEnd = _secondsBeforeEnd ?? _clientProperties.Get<int>("plinko.toasts.endingToast.secondsBeforeEnd", 120);
            if (_tooltipsEnabled && !_beforeEndToastShown && View.Tooltip.AnyActiveStateMarshal("tooltip_empty") && timeToEnd.TotalSeconds <= _secondsBeforeEnd)
            {
                _beforeEndToastShown = true;
                TooltipEndsSoon();
            }

            // Every node with the id timerTxt gets the same text.
            View.FindAllById<BitmapTextNode>("timerTxt")
                .DoForEach(t => t.Text = TimeUtils.FormatFeatureTimer(timeToEnd, string.Empty));
            _flashingTimerMinutes = _flashingTimerMinutes ?? _clientProperties.Get<int>("plinko.flashingTimerMinutes", 60);
            // The default threshold is 60 minutes: 45 minutes left gives timerStates_blink, two
            // hours gives timerStates_default.
            var state = timeToEnd.TotalMinutes <= _flashingTimerMinutes ? "timerStates_blink" : "timerStates_default";
            View.TimerStates.SendEvent(state);
        }

        private void DisplayProgress()
        {
            PlinkoProgressStateDTO progress = _plinkoService.State?.Progress;
            if (progress != null)
            {
                // The bar's range is 0 to Goal. A null Progress or Goal becomes 0.
                View.LevelIndicator.Numeric.SetValues(0, (float)(progress.Progress ?? 0), (float)(progress.Goal ?? 0));
            }
        }

        private async Task AnimateProgress()
        {
            await SwitchContext.To(View.Game);
            View.glowPart_partGlow_hide_Sync();
            var glow = Solrivex.Common.Util.NodeExtensions.SendEventAndWait(View.GlowPart, "partGlow_show", false);
            
            var completion = new TaskCompletionSource<bool>();
            var progress = _plinkoService.State?.Progress;
            // A null Goal falls back to 1 here, whereas DisplayProgress uses 0.
            var progressGoal = (float)(progress?.Goal ?? 1);
            var startValue = View.LevelIndicator.Numeric.Value;
            var endValue = (float)(progress?.Progress ?? 0);
            // A Progress of 0 or less means the bar filled and reset, so the tween runs to the
            // full Goal instead. With Goal 10, a start of 7 and Progress 0, the bar fills from 7
            // to 10.
            var end = endValue > 0 ? endValue : progressGoal;
            var interpolation = new InterpolateIntervalAction<float>
            {
                StartValue = startValue,
                EndValue = end >= endValue ? end : progressGoal + end,
                Duration = 500,
                InterpolateFunction = MathHelper.LinearInterpolation,
            };
            // Values above the goal are shown wrapped by subtracting one goal.
            interpolation.ValueChange += val => View.LevelIndicator.Numeric.SetValues(0,
                val > progressGoal ? val - progressGoal : val, progressGoal);
            // The sequence sets the completion only after the 500 ms tween, and View.FramePulse
            // advances it each frame.
            var actionActivator = new ActionActivator(View.FramePulse, new SequenceIntervalAction(
                interpolation,
                new FuncIntervalAction(() => completion.TrySetResult(true))));
            _actionActivator = actionActivator;
            
            await SwitchContext.To(View.Game);
            actionActivator.Start();
            // Waits for both the tween and the partGlow_show animation before the glow is hidden
            // again.
            await Task.WhenAll(completion.Task, glow).ConfigureAwait(true);
            actionActivator?.Stop();
            _actionActivator = null;
            View.glowPart_partGlow_hide_Sync();
        }

        /// <summary>
        /// Evaluated every frame by OnUpdate, and also on spin pauses and bet-toast checks; any
        /// failed condition hides the panel.
        /// </summary>
        public bool IsEnabled()
        {
            return _plinkoService.Enabled &&
                _plinkoService.State != null &&
                _plinkoService.TimeToEnd.TotalSeconds > 0 &&
                !SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id) &&
                SupportedByAvailableMachines() && SupportedByHrrRestriction();
        }

        private bool SupportedByHrrRestriction()
        {
            // A null or false IsHighRollerRoom passes; true needs the top panel to be in a
            // high-roller room too.
            return _plinkoService.State.IsHighRollerRoom != true ||
                Operation.TopPanelController.IsHighRollerRoom;
        }
        
        private bool SupportedByAvailableMachines()
        {
            // A null or empty AvailableMachines list allows every machine; otherwise the session's
            // GameId must be listed.
            return _plinkoService.State.AvailableMachines is not { Count: > 0 } ||
                _plinkoService.State.AvailableMachines.Contains(_slotSession.GameId);
        }

        private async Task FlyDiskToPanel(Node totalWinHolder)
        {
            // Creates a new disk view per call and replaces its show enter action with the
            // original show animation running in parallel with a flight to FlyDestination, both
            // taking the show animation's duration.
            var ballView = _viewFactory.CreateView<PlinGo_panelDisksViewBase>();
            var showState = ballView.Modes.StateMachine.GetChildState("show");
            var showAnimation = (AbstractIntervalAction)showState.EnterAction;
            var flight = new InterpolateIntervalAction<Vector2D>
            {
                StartValue = totalWinHolder.TransformModel.WorldPosition,
                EndValue = View.FlyDestination.TransformModel.WorldPosition,
                Duration = showAnimation.Duration,
                InterpolateFunction = Vector2D.LinearInterpolation,
            };
            flight.ValueChange += val => ballView.TransformModel.Position = val;
            showState.EnterAction = new ParallelIntervalAction(
                showAnimation,
                flight);
            // Draws the disk above everything else in the game view while it flies.
            ballView.DrawOrder = int.MaxValue;
            
            await SwitchContext.To(View.Game);
            Operation.GameView.AddChild(ballView);
            // The disk is removed only after the show state's enter action completes.
            await ballView.Modes.SendEventAndWait("show");
            Operation.GameView.RemoveChild(ballView);
        }

        private async Task AnimateNewBalls(int addedBalls)
        {
            await SwitchContext.To(View.Game);
            var totalWinHolder = Operation.GameView.FindById("TotalWinHolder");
            // With no holder there is nothing to fly, so the completion source is resolved at once
            // and AnimateCurrency does not wait out its 4000 ms.
            if (totalWinHolder == null)
            {
                _animationTaskCompletionSource?.TrySetResult(true);
                return;
            }

            var flyAnimations = new List<Task>();
            // Three disks start 0, 200 and 400 ms apart, and the loop then waits for all of them
            // to land.
            for (int i = 0; i < 3; i++)
            {
                var flyAnimation = FlyDiskToPanel(totalWinHolder);
                await GameTimer.Wait(200);
                flyAnimations.Add(flyAnimation);
            }

            await Task.WhenAll(flyAnimations).ConfigureAwait(true);
            await AnimateProgress().ConfigureAwait(false);
            // Positive counts play the coin and disk animations and queue the disk-available
            // tooltip; zero or less logs only a Progress event.
            if (addedBalls > 0)
            {
                View.coinLogoController_coinLogoController_anim_Sync();
                View.roundDisksController_roundDisksController_default_Sync();
                View.roundDisksController_roundDisksController_anim_Sync();
                TooltipDiskAvailable();
                _plinkoClientEvents.Panel(PlinkoPanelEventValue.NewBalls);
            }
            else
            {
                _plinkoClientEvents.Panel(PlinkoPanelEventValue.Progress);
            }

            DisplayBallsCount();
            DisplayProgress();
            _animationTaskCompletionSource?.TrySetResult(true);
        }

        private void DisplayBallsCount()
        {
            View.LevelCountTxt.Text =
                NumberFormatter.Format(_plinkoService.State?.Progress?.BallsCount ?? 0, 2);
        }

        public double GetQbMultiplier()
        {
            // Always 0 for this feature.
            return 0;
        }

        public bool IsBetToastsNeeded()
        {
            return IsEnabled() && _clientProperties.Get<bool>("plinko.toasts.betToastsEnabled", true);
        }

        /// <summary>
        /// Read from client properties on every access, with a default of 5.
        /// </summary>
        public int UnqualifiedBetToastInterval => _clientProperties.Get<int>("plinko.toasts.unqualifiedBet.interval", 5);

        public int NotMaxBetToastInterval => _clientProperties.Get<int>("plinko.toasts.notMaxBet.interval", 5);

        public void ShowUnqualifiedBetToast()
        {
            TooltipRaiseYourBetNotQualified();
        }

        private void ShowTooltip(Action show, Action hide, int duration)
        {
            // Queues with the caller's duration and 2000 as the second timing argument, the same
            // as IndicatorTooltip uses.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, hide, duration, 2000));
        }

        private void ShowBetGauge(string stateId)
        {
            var tooltipNode = GetTooltipNode();
            if (tooltipNode is null)
            {
                return;
            }
            // Nothing is shown when the tooltip view was never added to hudMovingNode.
            _betGaugeShower.ShowTooltip(CreateGaugeTooltip(tooltipNode, stateId));
        }

        private BetGaugeTooltip CreateGaugeTooltip(Node tooltipNode, string stateId)
        {
            return new BetGaugeTooltip(
                () =>
                {
                    tooltipNode.FindById<ProgressBarNode>("candyProgress")
                       ?.Numeric?.SetValues(0, (float)(_slotSession.CurrentBet.Bet / _slotSession.GetMaxFeatureBet().Bet), 1);
                    tooltipNode.FindById("halloweenTooltipStates")?.SendEvent(stateId);
                    tooltipNode.SendEvent("show");
                },
                () =>
                {
                    // The hide is skipped once the operation is completed and otherwise runs on
                    // the game's context.
                    if (!Operation.IsCompleted)
                    {
                        ContextMarshaller.MarshalAsync(View.Game, () => tooltipNode.SendEvent("hide"));
                    }
                },
                QbFeatureName,
                5000,
                long.MaxValue - _plinkoService.TimeToEnd.Ticks);
        }

        private Node GetTooltipNode()
        {
            // Returns null if any node along the chain is missing.
            return Operation.GameView?.FindById("hudMovingNode")?.FindByType<PlinGo_panelTooltipViewBase>()?.FirstOrDefault()?.FindById("halloweenTooltip");
        }

        public void ShowNotMaxBetToast()
        {
            // Runs on the game's context because ShowBetGauge touches view nodes.
            ContextMarshaller.Marshal(View.Game, () => ShowBetGauge("text_1"));
        }

        public void DisableIndicator()
        {
            View.Panel_dis();
        }

        public void EnableIndicator()
        {
            View.Panel_normal();
        }

        public string QbFeatureName => "plinko";

        public bool QbInCoins => true;

        public double GetQb()
        {
            return _plinkoService?.State?.TotalQualifyBet ?? 0;
        }

        public void SetTotalQb(double qb)
        {
            // Does nothing while no state is loaded.
            if (_plinkoService.State != null)
            {
                _plinkoService.State.TotalQualifyBet = qb;
            }
        }

        public Task RefreshQb()
        {
            // Completes at once; the qualifying bet is pushed through SetTotalQb rather than
            // fetched here.
            return Task.FromResult(VoidType.Value);
        }

        public BetGaugeTooltip GetGaugeTooltip()
        {
            if (!IsEnabled())
            {
                return null;
            }

            var tooltipNode = GetTooltipNode();
            if (tooltipNode is null)
            {
                return null;
            }
            // A null TotalQualifyBet counts as 0, so a non-negative bet then picks text_1.
            bool notQualified = _slotSession.TotalBet < _plinkoService.State.TotalQualifyBet.GetValueOrDefault();
            return CreateGaugeTooltip(tooltipNode, notQualified ? "text_0" : "text_1");
        }

        public string FeatureName => "Plinko";

        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.BottomRight;

        public void EnableTooltips()
        {
            _tooltipsEnabled = true;
        }

        public void DisableTooltips()
        {
            _tooltipsEnabled = false;
        }

        private void TooltipGoodLuck()
        {
            IndicatorTooltip(
                PlinkoTooltip.GoodLuck,
                () => View.tooltip_tooltip_goodLuckShow_Sync(true),
                () => View.tooltip_tooltip_goodLuckHide_Sync(true)
            );
        }

        private void TooltipRaiseYourBetNotQualified()
        {
            IndicatorTooltip(
                PlinkoTooltip.NotQualifiedBet,
                () => View.tooltip_tooltip_riseBetShow_Sync(true),
                () => View.tooltip_tooltip_riseBetHide_Sync(true)
            );
        }

        private void TooltipEndsSoon()
        {
            IndicatorTooltip(
                PlinkoTooltip.EndsSoon,
                () => View.tooltip_tooltip_keepSpinShow_Sync(true),
                () => View.tooltip_tooltip_keepSpinHide_Sync(true)
            );
        }

        private void TooltipSpinToGet()
        {
            IndicatorTooltip(
                PlinkoTooltip.SpinToGet,
                () => View.tooltip_tooltip_spinToGetShow_Sync(true),
                () => View.tooltip_tooltip_spinToGetHide_Sync(true)
            );
        }

        private void TooltipDiskAvailable()
        {
            IndicatorTooltip(
                PlinkoTooltip.DiskAvailable,
                () => View.tooltip_tooltip_diskAvailableShow_Sync(true),
                () => View.tooltip_tooltip_diskAvailableHide_Sync(true)
            );
        }
        
        private void IndicatorTooltip(PlinkoTooltip tooltipEvent, Action showAction, Action hideAction)
        {
            // With tooltips disabled, nothing is logged or queued.
            if (!_tooltipsEnabled)
            {
                return;
            }
            _plinkoClientEvents.Tooltip(tooltipEvent);
            // Indicator tooltips share the slot's position-based queue with a 3000 duration.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, () => showAction(), () => hideAction(), 3000, 2000));
        }

        public bool IsUiBlocking => false;

        public bool IsInterrupting => false;

        public Task<bool> ProcessSpinPause()
        {
            // Never pauses the spin: every path returns false. The first enabled call only queues
            // the good-luck tooltip.
            if (!IsEnabled())
            {
                return Task.FromResult(false);
            }

            if (!_goodLuckShown)
            {
                TooltipGoodLuck();
                _goodLuckShown = true;
            }

            return Task.FromResult(false);
        }

        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            // Gives no post-pause work; the delegate completes immediately.
            return () => Task.FromResult(false);
        }

        public BaseSlotGame SlotGame => _slotGame;
        
        public string ClientPropertyFeatureName => "plinko";
        
        public void CollapseIndicator()
        {
            // Collapses only from default, maximize or maximize_bonus, so an already collapsed
            // panel is left alone.
            if (View.Modes.AnyActiveState("default") || View.Modes.AnyActiveState("maximize") || View.Modes.AnyActiveState("maximize_bonus"))
            {
                View.SwitchExpandedState();
                View.arrowBtn_up2();
            }
        }

        public async Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams)
        {
            // -1 marks a missing ballsCount parameter, in which case nothing is added or animated.
            var amount = PaymentOptionExtensions.TryGetParamInt("ballsCount", -1, currencyParams);
            if (amount != -1)
            {
                var animationTaskCompletionSource = new TaskCompletionSource<bool>();
                // Stored before AddBalls so the BallsReceived animation it triggers can resolve
                // this source.
                _animationTaskCompletionSource = animationTaskCompletionSource;
                var wasAdded = await _plinkoService.AddBalls(amount).ConfigureAwait(false);
                if (wasAdded)
                {
                    // Waits for the fly animation but for no more than 4000 ms, so a missing
                    // BallsReceived event cannot stall the caller.
                    await Task.WhenAny(GameTimer.Wait(4000), animationTaskCompletionSource.Task)
                              .ConfigureAwait(false);
                }
            }
        }

        public void FeatureOpenToast()
        {
            // for caller, no need to implement
        }
    }
}
