/*
 * Drives the side-bet indicator panel on a slot screen. It decides from the side-bet service state
 * and the active machine whether the panel is shown, and fills in spins left and task progress for
 * that machine's challenge. It hides or shows the panel as the reel game state machine enters and
 * leaves free spins, scatter, bonus and idle states, and while an active contest panel is
 * maximized. At start and after each spin pause it handles a completed challenge, either
 * collecting its reward or showing the lose popup. The end-of-spin animation step then shows the
 * win popup, after any running progress animation. The flag _hideViewAfterReward is set when a
 * completed challenge is handled; it keeps the hide handlers from hiding the panel until that end
 * step clears it and applies hiding again.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.FeaturePlugins.SideBet.ClientEvents;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.FeaturePlugins.SideBet.UI;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.SideBets.Dto;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using static Solrivex.Features.Common.SlotGroups;

namespace Solrivex.FeaturePlugins.SideBet.Slots
{
    public class SideBetSlotPanelController : OperationControllerBase<GameOperation, SideBetSlotPanel>,
        IIndicatorsPositionsSupport,
        IFeatureNameHolder,
        IIndicatorCollapseBehavior,
        ISpinPauseProcessor,
        ISpinEndAnimationProcessor
    {
        private readonly ISideBetService _sideBetService;
        private readonly ISideBetClientEvents _sideBetClientEvents;
        private readonly IndicatorsPositionsBehaviour _indicatorsPositionsBehaviour;
        private readonly IAppState _appState;
        private readonly IClientProperties _clientProperties;
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        private readonly IControllerRegistry _controllerRegistry;
        private readonly BaseSlotGame _slotGame;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private readonly SlotSession _slotSession;
        /// <summary>
        /// Initial count 1 lets only one ShowChallengeRewardIfNeeded run at a time, so overlapping
        /// calls cannot both show the win popup for the same stored reward.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);

        /// <summary>
        /// MaxCountSpins minus CurrentCountSpins for the active challenge, kept so
        /// OnAccelerateEntered can display one fewer when a spin starts.
        /// </summary>
        private int _spinsLeft;
        /// <summary>
        /// Last CurrentTimes seen by SetupProgress; it starts at 0, so the first state with a
        /// positive count also plays the progress animation.
        /// </summary>
        private int _currentTimes;
        /// <summary>
        /// Completed once the progress animation ends; ShowChallengeRewardIfNeeded awaits it so the
        /// win popup follows the count animation.
        /// </summary>
        private TaskCompletionSource<VoidType> _progressIncreaseCompletionSource;
        /// <summary>
        /// Reward returned by CollectReward and waiting for the end animation step to show it; null
        /// means nothing is pending.
        /// </summary>
        private SideBetsRewardDto _rewardResult;
        private bool _hideViewAfterReward;
        private IContestPanelController _contestPanelController;

        /// <summary>
        /// Null when the service state, the challenge states, or their list is null, or when no
        /// entry's MachineId matches the active machine; the first match wins if several do.
        /// </summary>
        private SideBetsChallengeStateDto ActiveChallengeState => _sideBetService.State?.SideBetsChallengeStates
                                                                ?.States?.FirstOrDefault(s => s.MachineId == _appState.ActiveMachine?.Id);

        public SideBetSlotPanelController(
            SideBetSlotPanel view,
            GameOperation operation,
            ISideBetService sideBetService,
            ISideBetClientEvents sideBetClientEvents,
            IndicatorsPositionsBehaviour indicatorsPositionsBehaviour,
            IAppState appState,
            IClientProperties clientProperties,
            IIndicatorCollapseManager indicatorCollapseManager,
            IControllerRegistry controllerRegistry)
            : base(view, operation)
        {
            _sideBetService = sideBetService;
            _sideBetClientEvents = sideBetClientEvents;
            _indicatorsPositionsBehaviour = indicatorsPositionsBehaviour;
            _appState = appState;
            _clientProperties = clientProperties;
            _indicatorCollapseManager = indicatorCollapseManager;
            _controllerRegistry = controllerRegistry;
            // The cast throws if the operation's game view is not a BaseSlotGame; the state
            // machine and the session both come from that game's service container.
            _slotGame = (BaseSlotGame)Operation.GameView;
            _gameStateMachine = _slotGame.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = _slotGame.SlotServiceContainer.GetService<SlotSession>();
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);

            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, OnArrowClicked);
            SetupEventHandler(act => View.panelBtnClicked += act, act => View.panelBtnClicked -= act, OnPanelClicked);
            SetupActionEventHandler(act => _sideBetService.ChallengeActivated += act, act => _sideBetService.ChallengeActivated -= act,
                OnChallengeActivated);

            _indicatorsPositionsBehaviour.Init(Operation, View, this);
            UpdateView(false);
            _indicatorCollapseManager.TryToCollapseIndicator(this);
            // Only the first active contest panel controller is used; when there is none, no
            // contest events are wired and IsContestPanelMaximized stays false.
            _contestPanelController = _controllerRegistry.GetActiveControllers().OfType<IContestPanelController>().FirstOrDefault();
            if (_contestPanelController != null)
            {
                SetupActionEventHandler(act => _contestPanelController.PanelStateChanged += act, act => _contestPanelController.PanelStateChanged -= act, OnContestPanelStateChanged);
                // Drawing one level above the contest panel keeps this panel in front of it.
                View.DrawOrder = ((IController<Node>)_contestPanelController).View.DrawOrder + 1;
            }
        }

        private void OnContestPanelStateChanged()
        {
            // While the contest panel is maximized this panel is hidden; otherwise it returns only
            // through ShowViewIfNeeded, so the game-state rules still decide.
            View.Game.Marshal (() =>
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
                        ShowViewIfNeeded();
                    }
                }
            });
        }

        private bool IsContestPanelMaximized()
        {
            return _contestPanelController != null && _contestPanelController.IsVisible() && _contestPanelController.IsMaximized();
        }

        private void OnChallengeActivated()
        {
            UpdateView(true);
        }

        private async Task OnPanelClicked()
        {
            var currentMachineState = ActiveChallengeState;
            // Tasks are fetched for the session's total bet and game id only when the active
            // machine has no challenge; with an active challenge the popup gets null.
            var state = currentMachineState == null ? await _sideBetService.GetTasks(_slotSession.TotalBet, _slotSession.GameId).ConfigureAwait(false) : null;
            await Operation.Context.StartChildOperation<SideBetMainPopupOperation>(state).ConfigureAwait(false);
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);

            // Hide handlers fire on entering free-spin, scatter and bonus states and on leaving
            // scatter; show handlers fire on idle, spins and the exits of the end states. OnStop
            // must remove exactly this set.
            _gameStateMachine.BeginFreeSpins.Entered += HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered += HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered += HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered += HideViewIfNeeded;
            _gameStateMachine.Scatter.Exited += HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered += HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered += HideViewIfNeeded;

            _gameStateMachine.Idle.Entered += ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered += ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered += ShowViewIfNeeded;
            _gameStateMachine.EndFreeSpinsPopup.Exited += ShowViewIfNeeded;
            _gameStateMachine.EndBonus.Exited += ShowViewIfNeeded;
            _gameStateMachine.EndScatter.Exited += ShowViewIfNeeded;
            _gameStateMachine.Accelerate.Entered += OnAccelerateEntered;

            // A challenge that completed before the panel started is handled right away.
            await RewardChallengeInNeeded().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            base.OnStop();
            _gameStateMachine.BeginFreeSpins.Entered -= HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.Scatter.Exited -= HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered -= HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered -= HideViewIfNeeded;

            _gameStateMachine.Idle.Entered -= ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered -= ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered -= ShowViewIfNeeded;
            _gameStateMachine.EndFreeSpinsPopup.Exited -= ShowViewIfNeeded;
            _gameStateMachine.EndBonus.Exited -= ShowViewIfNeeded;
            _gameStateMachine.EndScatter.Exited -= ShowViewIfNeeded;
            _gameStateMachine.Accelerate.Entered -= OnAccelerateEntered;

            _indicatorsPositionsBehaviour?.Dispose();
        }

        private void OnAccelerateEntered()
        {
            if (!Operation.IsFreeSpins(false))
            {
                // Outside free spins a starting spin is counted as used: with 5 left the text
                // shows 4 until SetupProgress next writes the real value.
                View.SpinsLeftText.Text = (_spinsLeft - 1).ToString();
            }
        }

        public void UpdateView(bool animate)
        {
            // && binds tighter than ||, so the panel is hidden if side bets are disabled, if
            // allowed machines or the active machine is missing, if the machine is not allowed, or
            // if it is listed in SlotWithAllFeaturesDisabled.
            View.Hidden = !_sideBetService.Enabled
                          || !(_sideBetService.State?.AllowedMachines != null
                          && _appState.ActiveMachine != null
                          && _sideBetService.State.AllowedMachines.Contains(_appState.ActiveMachine.Id))
                          || _appState.ActiveMachine != null
                          && SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id);

            // A hidden panel skips progress updates, so _currentTimes is not advanced while
            // hidden.
            if (View.Hidden)
            {
                return;
            }

            var ativeState = ActiveChallengeState;
            if (ativeState != null)
            {
                SetupProgress(ativeState, animate);
            }
            else if (View.IndicatorSwitcher.AnyActiveState("regular_challengeActive") || View.IndicatorSwitcher.AnyActiveState("challengeActive"))
            {
                View.indicatorSwitcher_challengeActive_regular();
            }
        }

        private void SetupProgress(SideBetsChallengeStateDto machineState, bool animate)
        {
            // Missing counts read as 0: MaxCountSpins 20 and CurrentCountSpins 7 give 13 spins
            // left.
            _spinsLeft = machineState.MaxCountSpins.GetValueOrDefault() - machineState.CurrentCountSpins.GetValueOrDefault();
            View.SpinsLeftText.Text = _spinsLeft.ToString();
            // For example, 3 of 10 shows "3/10"; a null value prints as empty text.
            View.TaskCount.Text = $"{machineState.CurrentTimes}/{machineState.GoalTimes}";
            // The task label comes from a client property keyed by task type, and is empty when
            // the property is missing.
            View.TaskName.Text = _clientProperties.Get("sideBet.panelTaskTextByType." + machineState.TaskType, "");

            // Animates only on growth: stored 2 and new 3 animate, while an equal, smaller or null
            // count does not. The panel is shown without animation first so the effect is visible.
            if (_currentTimes < machineState.CurrentTimes)
            {
                if (View.IsHidden)
                {
                    View.Show(false);
                }

                _progressIncreaseCompletionSource = new TaskCompletionSource<VoidType>();
                // ContinueWith runs whether the switcher task completes, faults or is cancelled,
                // so the popup waiting on this source is released in each case.
                View.MarshalAsync(() => View.IndicatorSwitcher.SendEventAndWait("challengeActive_anim", false).ContinueWith(_ => _progressIncreaseCompletionSource.TrySetResult(VoidType.Value)).ConfigureAwait(false));
            }

            _currentTimes = machineState.CurrentTimes.GetValueOrDefault();

            // The challenge state is entered only once; animate chooses the transition from
            // regular instead of jumping straight to it.
            if (!View.IndicatorSwitcher.AnyActiveState("regular_challengeActive") && !View.IndicatorSwitcher.AnyActiveState("challengeActive"))
            {
                if (animate)
                {
                    View.indicatorSwitcher_regular_challengeActive();
                }
                else
                {
                    View.indicatorSwitcher_challengeActive();
                }
            }
        }

        private void ShowViewIfNeeded()
        {
            if (ShouldShowView() && View.IsHidden)
            {
                View.Show(true);
            }

            // Outside free spins the spins-left display returns to its normal state unless it is
            // already there, and a panel with no active challenge is shown again.
            if (!Operation.IsFreeSpins(false))
            {
                if (!View.SpinLeftStates.AnyActiveState("freeSpins_spinsLeft") && !View.SpinLeftStates.AnyActiveState("spinsLeft_static"))
                {
                    View.spinLeftStates_freeSpins_spinsLeft();
                }

                if (ActiveChallengeState == null && View.IsHidden)
                {
                    View.Show(true);
                }
            }
        }

        private void HideViewIfNeeded()
        {
            // The reward flag blocks every hide here, so the panel stays up through the feature
            // until ProcessEndAnimation clears the flag and calls this again.
            if ((Operation.IsBonus() || Operation.IsRespins()) && _sideBetService.Enabled && !View.IsHidden && !_hideViewAfterReward)
            {
                View.Hide(true);
            }

            if (Operation.IsFreeSpins(false))
            {
                // During free spins the panel stays only when there is an active challenge and
                // IsFreeSpins(true) also holds.
                if ((ActiveChallengeState == null || !Operation.IsFreeSpins(true)) && !View.IsHidden && !_hideViewAfterReward)
                {
                    View.Hide(true);
                }

                // Outside respins the spins-left display switches to its free-spins-disabled
                // state, unless it is already in one of those states.
                if (!Operation.IsRespins() && (!View.SpinLeftStates.AnyActiveState("spinsLeft_freeSpins_dis") && !View.SpinLeftStates.AnyActiveState("freeSpins_dis")))
                {
                    View.spinLeftStates_spinsLeft_freeSpins_dis();
                }
            }
        }

        private bool ShouldShowView()
        {
            // Respins, bonus or free spins rule out showing, whether or not side bets are enabled.
            if (Operation.IsRespins() || Operation.IsBonus() || Operation.IsFreeSpins(false))
            {
                return false;
            }

            if (!_sideBetService.Enabled)
            {
                return false;
            }

            return true;
        }

        private void OnArrowClicked()
        {
            // The click is reported before the panel toggles between minimized and maximized.
            _sideBetClientEvents.PanelEvent(SideBetPanelEventValue.ArrowClicked);
            if (View.IsMinimized)
            {
                View.Maximize();
            }
            else
            {
                View.Minimize();
            }
        }

        public string FeatureName => "SideBet";
        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.TopRight;
        public BaseSlotGame SlotGame => _slotGame;
        public string ClientPropertyFeatureName => "side_bet";

        public void CollapseIndicator()
        {
            if (!View.IsMinimized)
            {
                View.Minimize();
            }
        }

        /// <summary>
        /// Both flags are true only while the active challenge is completed; with no challenge they
        /// are false.
        /// </summary>
        public bool IsUiBlocking => ActiveChallengeState?.Completed ?? false;

        public bool IsInterrupting => ActiveChallengeState?.Completed ?? false;

        public Task<bool> ProcessSpinPause()
        {
            // The pause step never holds the spin; the real work is in the post-process task.
            return Task.FromResult(true);
        }

        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            return async () =>
            {
                // The view is refreshed from the latest state before a completed challenge is
                // handled.
                UpdateView(false);
                await RewardChallengeInNeeded().ConfigureAwait(false);
            };
        }

        public async Task RewardChallengeInNeeded()
        {
            var machineState = ActiveChallengeState;
            if (ActiveChallengeState?.Completed ?? false)
            {
                // A Collected value of null counts as not collected, so the reward is requested
                // for the active machine and kept for the end animation step.
                if (machineState.Collected != true)
                {
                    _rewardResult = await _sideBetService.CollectReward(_appState.ActiveMachine.Id).ConfigureAwait(false);
                }
                else
                {
                    await Operation.Context.StartChildOperation<SideBetLoosePopupOperation>().ConfigureAwait(false);
                }

                // The refresh runs in both branches. With no reward pending the view animates now;
                // otherwise ShowChallengeRewardIfNeeded updates it after the popup.
                await _sideBetService.Refresh().ConfigureAwait(false);
                if (_rewardResult == null)
                {
                    UpdateView(true);
                }

                // Set in both branches so the hide handlers leave the panel up until
                // ProcessEndAnimation.
                _hideViewAfterReward = true;
            }
        }

        public async Task ProcessEndAnimation()
        {
            await ShowChallengeRewardIfNeeded().ConfigureAwait(false);
            if (_hideViewAfterReward)
            {
                // The flag is cleared before HideViewIfNeeded, because the hide checks inside it
                // skip hiding while the flag is set.
                _hideViewAfterReward = false;
                HideViewIfNeeded();
            }
        }

        private async Task ShowChallengeRewardIfNeeded()
        {
            try
            {
                await _semaphoreSlim.WaitAsync();

                if (_rewardResult != null)
                {
                    if (_progressIncreaseCompletionSource != null)
                    {
                        // The popup waits for the progress animation started in SetupProgress, if
                        // one has been started.
                        await _progressIncreaseCompletionSource.Task.ConfigureAwait(false);
                    }

                    await Operation.Context.StartChildOperation<SideBetWinPopupOperation>(_rewardResult).ConfigureAwait(false);
                    // Cleared after the popup so that a later call does not show it a second time.
                    _rewardResult = null;
                    UpdateView(true);
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }
    }
}
