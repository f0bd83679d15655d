/*
 * Drives the Valdaria panel over a slot game by mirroring the manager's state (draw count,
 * remaining time, round progress) into the view, animating the progress bar and queueing indicator
 * and bet tooltips through the slot's position-based tooltip queue. The constructor subscribes to
 * the manager's progress event, the view's Updated event and the game state machine's Accelerate
 * state. OnStop removes each of those subscriptions and stops the activator and timer, so the two
 * must stay paired. Qualifying-bet checks go through a QualifyingBetBehavior that calls back into
 * this panel through its interface members. While plenty of time remains, a game timer alternates
 * the timer indicator between shown and hidden; it is torn down once the flashing threshold is
 * reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameStateMachine;

namespace Solrivex.FeaturePlugins.Valdaria.Slots
{
    public class ValdariaPanelController : OperationControllerBase<GameOperation, ValdariaPanel>, IQualifyingBetSupport,
        IPanelTooltipsSupport, IFeatureNameHolder, IIndicatorsPositionsSupport, IIndicatorCollapseBehavior,
        ISlotPanel
    {
        private readonly IValdariaManager _valdariaManager;

        private readonly IClientProperties _clientProperties;

        /// <summary>
        /// Created in the constructor with this panel as its callback target; disposed in OnStop.
        /// </summary>
        private QualifyingBetBehavior _qbBehavior;

        private readonly IUserInfoHolder _userInfoHolder;

        private readonly IFlowCoordinator _flowCoordinator;

        private readonly IQualifyingBetService _qualifyingBetService;

        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;

        private readonly IIndicatorCollapseManager _indicatorCollapseManager;

        private readonly BaseSlotGame _slotGame;

        private readonly IndicatorsPositionsBehaviour _ipBehaviour;

        /// <summary>
        /// Kept so OnStop can detach OnAccelerateEntered from the same Accelerate state it was
        /// attached to.
        /// </summary>
        private GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;

        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;

        /// <summary>
        /// Exists only while the remaining time is at or above FlashingTimerMinutes; it is null
        /// otherwise and after OnStop.
        /// </summary>
        GameTimer _indicatorAnimationTimer;

        /// <summary>
        /// Ticks left before the timer indicator flips between show and hide; it is reloaded from
        /// ShowTimerIndicatorSeconds or HideTimerIndicatorSeconds each time it reaches zero.
        /// </summary>
        private int _indicatorAnimationDuration = 0;

        /// <summary>
        /// Latched true once the before-end tooltip is queued, so that tooltip appears at most once
        /// per controller instance.
        /// </summary>
        private bool _beforeEndToastShown;

        /// <summary>
        /// Created on the first animated progress update and reused for later ones; cleared in
        /// OnStop.
        /// </summary>
        private ActionActivator _actionActivator;

        /// <summary>
        /// Toggled through EnableTooltips and DisableTooltips; it gates only the indicator
        /// tooltips, not the bet tooltips.
        /// </summary>
        private bool _tooltipsEnabled = true;

        /// <summary>
        /// Set by AnimateCurrency and completed at the end of a progress animation, so
        /// AnimateCurrency can stop waiting before its 4000 ms cap.
        /// </summary>
        private TaskCompletionSource<bool> _animationTaskCompletionSource;

        /// <summary>
        /// These settings are read from client properties on every access, so changed property
        /// values apply without recreating the controller; the number after each key is the default
        /// used when the property is absent.
        /// </summary>
        public int UnqualifiedBetToastInterval => _clientProperties.Get("features.valdaria.unqualifiedBet.interval", 5);

        public int NotMaxBetToastInterval => _clientProperties.Get("features.valdaria.notMaxBet.interval", 10);

        public int FlashingTimerMinutes => _clientProperties.Get("features.valdaria.flashingTimerMinutes", 60);

        public int ShowTimerIndicatorSeconds => _clientProperties.Get("features.valdaria.showTimerIndicatorSeconds", 2);

        public int HideTimerIndicatorSeconds => _clientProperties.Get("features.valdaria.hideTimerIndicatorSeconds", 2);

        public ValdariaPanelController(ValdariaPanel view, GameOperation operation, IValdariaManager valdariaManager,
            IClientProperties clientProperties, IUserInfoHolder userInfoHolder, IFlowCoordinator flowCoordinator,
            IQualifyingBetService qualifyingBetService, IPanelTooltipBehaviour panelTooltipBehaviour, IIndicatorCollapseManager indicatorCollapseManager, IndicatorsPositionsBehaviour ipBehaviour) :
            base(view, operation)
        {
            _valdariaManager = valdariaManager;
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _flowCoordinator = flowCoordinator;
            _qualifyingBetService = qualifyingBetService;
            _panelTooltipBehaviour = panelTooltipBehaviour;
            _indicatorCollapseManager = indicatorCollapseManager;
            _ipBehaviour = ipBehaviour;
            // The cast requires the operation's game view to be a BaseSlotGame; the tooltip queue
            // and the state machine are both taken from it.
            _slotGame = (BaseSlotGame) Operation.GameView;
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            _gameStateMachine = _slotGame.GetGameStateMachine();
            _gameStateMachine.Accelerate.Entered += OnAccelerateEntered;
            _panelTooltipBehaviour.RegisterPanel(this);
            SetupEventHandler(act => View.valdariaBtnClicked += act, act => View.valdariaBtnClicked -= act,
                IndicatorBtnClicked);
            SetupEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, ArrowBtnClicked);
            _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);

            _ipBehaviour.Init(Operation, View, this);
            // Starts hidden; UpdateView reveals it only when state exists, time remains and the
            // game is not in the all-features-disabled group.
            View.Hidden = true;
            View.Updated += UpdateView;
            // The first refresh runs on the game's context, then the arrow is set to up2, which
            // ArrowBtnClicked and CollapseIndicator treat as the expanded panel.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                UpdateView();
                View.arrowBtn_up2();
            }); 

            _valdariaManager.ProgressUpdate += OnProgressUpdate;

            // When state is already loaded, the bar jumps to the current round progress without
            // animation.
            if (_valdariaManager.State != null)
            {
                UpdateProgress(false, _valdariaManager.State.RelativeRoundProgress.Value);
            }

            // The panel starts with its disabled look when the current bet does not qualify.
            if (_qbBehavior.BetIsNotQb())
            {
                DisableIndicator();
            }
            else
            {
                EnableIndicator();
            }

            // The first flip of the timer indicator comes after HideTimerIndicatorSeconds ticks.
            _indicatorAnimationDuration = HideTimerIndicatorSeconds;
        }

        /// <summary>
        /// Shows the good-luck tooltip the first time Accelerate is entered in a session, unless
        /// OnStart already did. The session flag is stored as the string "true"; a missing key or
        /// "false" both count as not shown.
        /// </summary>
        private void OnAccelerateEntered()
        {
            if (!_userInfoHolder.SessionStoredProperties.ContainsKey(ValdariaManager.ValdariaGoodLuckTooltipShown) || _userInfoHolder.SessionStoredProperties[ValdariaManager.ValdariaGoodLuckTooltipShown] == "false")
            {
                ShowIndicatorGoodLuckTooltip();
                _userInfoHolder.SessionStoredProperties[ValdariaManager.ValdariaGoodLuckTooltipShown] = "true";
            }
        }

        /// <summary>
        /// Queues either the good-luck tooltip, on its first showing in the session, or the spin
        /// tooltip, then lets the collapse manager decide whether to collapse this indicator.
        /// </summary>
        protected override void OnStart()
        {
            if (!_userInfoHolder.SessionStoredProperties.ContainsKey(ValdariaManager.ValdariaGoodLuckTooltipShown) || _userInfoHolder.SessionStoredProperties[ValdariaManager.ValdariaGoodLuckTooltipShown] == "false")
            {
                ShowIndicatorGoodLuckTooltip();
                _userInfoHolder.SessionStoredProperties[ValdariaManager.ValdariaGoodLuckTooltipShown] = "true";
            }
            else
            {
                ShowIndicatorSpinTooltip();
            }

            _indicatorCollapseManager.TryToCollapseIndicator(this);
        }

        /// <summary>
        /// While hidden, the view is refreshed on the game's context so a progress update can
        /// reveal it. Any positive count of new draws queues the draw tooltip, and the bar then
        /// animates to the new progress.
        /// </summary>
        private void OnProgressUpdate(double progress, int newDraws)
        {
            if (View.Hidden)
            {
                ContextMarshaller.Marshal(View.Game, () =>
                {
                    UpdateView();
                    View.arrowBtn_up2();
                });
            }

            if (newDraws > 0)
            {
                ShowIndicatorDrawTooltip();
            }

            UpdateProgress(true, progress);
        }

        /// <summary>
        /// Toggles between minimized and maximized modes based on whether the arrow is in up2;
        /// ignored during free spins or a bonus popup.
        /// </summary>
        private async Task ArrowBtnClicked()
        {
            if (Operation.IsInFreeSpinsOrBonusPopup())
            {
                return;
            }

            if (View.ArrowBtn.AnyActiveState("up2"))
            {
                View.Modes_minimize();
                View.arrowBtn_up();
            }
            else
            {
                View.Modes_maximize();
                View.arrowBtn_up2();
            }
        }

        /// <summary>
        /// Opens the feature through the flow coordinator; ignored during free spins or a bonus
        /// popup.
        /// </summary>
        private async Task IndicatorBtnClicked()
        {
            if (Operation.IsInFreeSpinsOrBonusPopup())
            {
                return;
            }

            await _flowCoordinator.ExecuteFlow(new FlowDescription("open_valdaria_action",
                new FlowActionDescription("open_valdaria_action"))).ConfigureAwait(false);
        }

        /// <summary>
        /// Recomputes the whole view from the manager's state; it is called from the constructor,
        /// on view Updated, and on progress updates while hidden.
        /// </summary>
        private void UpdateView()
        {
            var timeToEnd = _valdariaManager.TimeToEnd;
            var state = _valdariaManager.State;

            if (state == null || _valdariaManager.TimeToEnd.TotalSeconds <= 0 ||
                SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId))
            {
                View.Hidden = true;
            }
            else
            {
                // Draws is nullable, and a lifted comparison treats null like zero, so both hide
                // the indicator.
                if (state.Draws > 0)
                {
                    View.IndicatorTxt.Text = NumberFormatter.Format(state.Draws.Value);
                    // The show transition runs only when the indicator is neither static nor
                    // already showing, so repeated refreshes do not restart it.
                    if (!View.Indicator.StateMachine.AnyActiveState("static_indicator") &&
                        !View.Indicator.StateMachine.AnyActiveState("show_indicator"))
                    {
                        View.indicator_show_indicator();
                    }
                }
                else
                {
                    View.Indicator.SendEventIfNeeded("hide_indicator");
                }

                View.TurboTimer.Text = TimeUtils.FormatFeatureTimer(timeToEnd, "Valdaria");
                // Truncated minutes choose the mode. With the default 60, 59 min 50 s truncates to
                // 59, so the timer blinks and the alternating timer is removed; at 60 minutes or
                // more the timer is kept or created.
                if ((int) timeToEnd.TotalMinutes < FlashingTimerMinutes)
                {
                    View.TimerStates.SendEventIfNeeded("timer_blink");
                    if (_indicatorAnimationTimer != null)
                    {
                        _indicatorAnimationTimer.Stop();
                        _indicatorAnimationTimer.Elapsed -= IndicatorAnimationTimerElapsed;
                        _indicatorAnimationTimer = null;
                    }
                }
                else
                {
                    if (_indicatorAnimationTimer == null)
                    {
                        _indicatorAnimationTimer = new GameTimer(0, 1000);
                        _indicatorAnimationTimer.Elapsed += IndicatorAnimationTimerElapsed;
                        _indicatorAnimationTimer.Start();
                    }
                }

                // With the default of 10, a remaining 9.5 minutes queues the end tooltip once.
                if (!_beforeEndToastShown &&
                    timeToEnd.TotalMinutes < _clientProperties.Get("features.valdaria.beforeEndToastMinutes", 10))
                {
                    _beforeEndToastShown = true;
                    ShowIndicatorEndTooltip();
                }

                View.Hidden = false;

                // During free spins or a bonus popup, a default or maximized panel moves to
                // bonus-minimized; afterwards a bonus-minimized panel is restored with
                // maximize_bonus.
                if (Operation.IsInFreeSpinsOrBonusPopup())
                {
                    if (View.Modes.AnyActiveState("default") || View.Modes.AnyActiveState("maximize") || View.Modes.AnyActiveState("maximize_bonus"))
                    {
                        View.Modes_minimize_bonus();
                    }
                }
                else
                {
                    if (View.Modes.AnyActiveState("minimize_bonus"))
                    {
                        View.Modes_maximize_bonus();
                    }
                }
            }
        }

        /// <summary>
        /// Called on each timer tick. With both durations at the default 2, the count goes 2, 1, 0,
        /// then flips the state and reloads 2, so show and hide alternate every two ticks.
        /// </summary>
        private void IndicatorAnimationTimerElapsed()
        {
            _indicatorAnimationDuration--;

            if (_indicatorAnimationDuration <= 0)
            {
                if (View.TimerStates.AnyActiveState("timer_show"))
                {
                    _indicatorAnimationDuration = HideTimerIndicatorSeconds;
                    View.TimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
                }
                else
                {
                    _indicatorAnimationDuration = ShowTimerIndicatorSeconds;
                    View.TimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
                }
            }
        }

        /// <summary>
        /// A non-animated update sets the value directly. An animated one moves from the current
        /// bar value to the target in 500 ms; when the target is lower, the bar wraps instead. For
        /// example, with current 0.8 and target 0.3 it goes 0.8 to 1, then 1 to 0 in 200 ms, then 0
        /// to 0.3 in 500 ms.
        /// </summary>
        private async Task UpdateProgress(bool anim, double progressPercent)
        {
            if (anim)
            {
                double step1Goal = progressPercent;
                bool needTwoSteps = false;
                if (progressPercent < View.ValdariaProgress.Numeric.Value)
                {
                    step1Goal = 1;
                    needTwoSteps = true;
                }

                var progressAnimateStep1Action = new InterpolateIntervalAction<float>
                {
                    StartValue = View.ValdariaProgress.Numeric.Value,
                    EndValue = (float) step1Goal, Duration = 500,
                    InterpolateFunction = (start, end, amount) => start + (end - start) * amount
                };

                progressAnimateStep1Action.ValueChange += val =>
                    View.ValdariaProgress.Numeric.SetValues(0, (float) val, 1);

                // A zero-length placeholder, so the sequence has the same shape whether or not the
                // wrap-around steps are needed.
                var progressAnimateStep2Action = (AbstractIntervalAction) new EmptyIntervalAction(0);

                if (needTwoSteps)
                {
                    var progressRestartAction = new InterpolateIntervalAction<float>()
                    {
                        StartValue = 1, EndValue = 0, Duration = 200,
                        InterpolateFunction = (start, end, amount) => start + (end - start) * amount
                    };

                    progressRestartAction.ValueChange += val =>
                        View.ValdariaProgress.Numeric.SetValues(0, (float) val, 1);

                    var progressToGoalAction = new InterpolateIntervalAction<float>()
                    {
                        StartValue = 0, EndValue = (float) progressPercent, Duration = 500,
                        InterpolateFunction = (start, end, amount) => start + (end - start) * amount
                    };

                    progressToGoalAction.ValueChange += val =>
                        View.ValdariaProgress.Numeric.SetValues(0, (float) val, 1);

                    progressAnimateStep2Action =
                        new SequenceIntervalAction(progressRestartAction, progressToGoalAction);
                }

                _actionActivator = _actionActivator ?? new ActionActivator(View.Game);

                // After both animation steps, the activator stops itself and any pending
                // AnimateCurrency wait is completed; TrySetResult ignores a source that has
                // already completed.
                _actionActivator.Action = new SequenceIntervalAction(progressAnimateStep1Action,
                    progressAnimateStep2Action, new FuncIntervalAction(() => _actionActivator.Stop(), true), new FuncIntervalAction(() =>
                    {
                        _animationTaskCompletionSource?.TrySetResult(true);
                    }, true));

                _actionActivator.Start();
            }
            else
            {
                View.ValdariaProgress.Numeric.SetValues(0, (float) progressPercent, 1);
            }
        }

        public void ShowUnqualifiedBetToast()
        {
            ShowHudRaiseBetTooltip();
        }

        public void ShowNotMaxBetToast()
        {
            ShowHudBetHigherTooltip();
        }

        private void ShowHudBetHigherTooltip()
        {
            ShowBetTooltip("show_game_betTooltip");
        }

        private void ShowHudRaiseBetTooltip()
        {
            ShowBetTooltip("show_game_raiseTooltip");
        }

        /// <summary>
        /// Bet tooltips are queued for 4000 ms with an empty hide action and are skipped during
        /// free spins or a bonus popup, but unlike indicator tooltips they ignore _tooltipsEnabled.
        /// </summary>
        private void ShowBetTooltip(string tooltipStateShow)
        {
            if (Operation.IsInFreeSpinsOrBonusPopup())
            { 
                return;
            }

            ShowTooltip(() =>
            {
                View.Tooltip.SendEvent(tooltipStateShow);
            }, () =>
            {
            }, 4000);
        }
        
        private void ShowTooltip(Action show, Action hide, int duration)
        {
            // Every panel tooltip goes through the slot's shared position-based queue with this
            // panel as its owner.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, hide, duration, 2000));
        }

        private void ShowIndicatorDrawTooltip()
        {
            ShowIndicatorTooltip("show_game_drawAwaitTooltip");
        }

        private void ShowIndicatorSpinTooltip()
        {
            ShowIndicatorTooltip("show_game_spinTooltip");
        }

        private void ShowIndicatorGoodLuckTooltip()
        {
            ShowIndicatorTooltip("show_game_goodLuckTooltip");
        }

        private void ShowIndicatorEndTooltip()
        {
            ShowIndicatorTooltip("show_game_endTooltip");
        }

        /// <summary>
        /// Skipped when tooltips are disabled or during free spins or a bonus popup. The show
        /// action reads View.Tooltip when it runs and does nothing if that is null.
        /// </summary>
        private void ShowIndicatorTooltip(string tooltipStateShow)
        {
            if (!_tooltipsEnabled || Operation.IsInFreeSpinsOrBonusPopup())
            {
                return;
            }

            ShowTooltip(() =>
                {
                    Node tooltipNode = View.Tooltip;

                    if (tooltipNode == null)
                    {
                        return;
                    }

                    tooltipNode.SendEvent(tooltipStateShow);
                },
                () =>
                {
                }, 4000);
        }

        /// <summary>
        /// Releases what the constructor attached: the animation, both behaviours, the three event
        /// subscriptions, the timer and the tooltip registration, and only then runs the base stop.
        /// </summary>
        protected override void OnStop()
        {
            _actionActivator?.Stop();
            _actionActivator = null;
            _qbBehavior?.Dispose();
            _ipBehaviour?.Dispose();
            View.Updated -= UpdateView;
            _gameStateMachine.Accelerate.Entered -= OnAccelerateEntered;
            _valdariaManager.ProgressUpdate -= OnProgressUpdate;
            if (_indicatorAnimationTimer != null)
            {
                _indicatorAnimationTimer.Stop();
                _indicatorAnimationTimer.Elapsed -= IndicatorAnimationTimerElapsed;
                _indicatorAnimationTimer = null;
            }
            _panelTooltipBehaviour.RemovePanelRegistration(this);
            base.OnStop();
        }

        /// <summary>
        /// The manager must be enabled, have state and time left, and the game must not be in the
        /// all-features-disabled group; UpdateView does not check Enabled.
        /// </summary>
        public bool IsEnabled()
        {
            return _valdariaManager.Enabled && _valdariaManager.State != null &&
                   _valdariaManager.TimeToEnd.TotalSeconds > 0 &&
                   !SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId);
        }

        /// <summary>
        /// Both qualifying-bet getters fall back to 0 when the manager has no state.
        /// </summary>
        public double GetQbMultiplier()
        {
            return _valdariaManager.State?.Qb ?? 0;
        }

        public bool IsBetToastsNeeded()
        {
            return IsEnabled();
        }

        public void DisableIndicator()
        {
            View.panel_dis();
        }

        public void EnableIndicator()
        {
            View.panel_regular();
        }

        public string QbFeatureName => QualifyingBetFeatures.Valdaria.GetDescription();

        public bool QbInCoins => true;

        public double GetQb()
        {
            return _valdariaManager.State?.TotalQualifyBet ?? 0;
        }

        /// <summary>
        /// Writes straight into the manager's state object; ignored when there is no state.
        /// </summary>
        public void SetTotalQb(double qb)
        {
            if (_valdariaManager.State != null)
            {
                _valdariaManager.State.TotalQualifyBet = qb;
            }
        }

        /// <summary>
        /// Completes at once; nothing is reloaded.
        /// </summary>
        public Task RefreshQb()
        {
            return Task.FromResult(VoidType.Value);
        }

        public string FeatureName => "Valdaria";

        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.MiddleRight;

        public void EnableTooltips()
        {
            _tooltipsEnabled = true;
        }

        public void DisableTooltips()
        {
            _tooltipsEnabled = false;
        }

        public BaseSlotGame SlotGame => _slotGame;
        public string ClientPropertyFeatureName => "valdaria";
        /// <summary>
        /// Collapses only from the expanded up2 state; an already minimized panel is left as it is.
        /// </summary>
        public void CollapseIndicator()
        {
            if (View.ArrowBtn.AnyActiveState("up2"))
            {
                View.Modes_minimize();
                View.arrowBtn_up();
            }
        }

        /// <summary>
        /// Publishes its completion source before refreshing draws, so the progress animation that
        /// follows can end the wait. The wait is capped at 4000 ms, and when RefreshDraws returns
        /// false the method returns at once.
        /// </summary>
        public async Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams)
        {
            TaskCompletionSource<bool> animationTaskCompletionSource = new TaskCompletionSource<bool>();
            _animationTaskCompletionSource = animationTaskCompletionSource;
            if (await _valdariaManager.RefreshDraws().ConfigureAwait(false))
            {
                var timerTask = GameTimer.Wait(4000);
                await Task.WhenAny(timerTask, animationTaskCompletionSource.Task).ConfigureAwait(false);
            }
        }

        public void FeatureOpenToast()
        {
            
        }
    }
}
