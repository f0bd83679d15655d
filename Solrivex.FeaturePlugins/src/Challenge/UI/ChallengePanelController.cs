/*
 * Drives the challenge panel of a running slot machine from the challenge manager. When
 * initialized, it takes the game's state machine, creates the activator that plays the bar
 * animation and wires the panel buttons and the manager's events. It then draws the current state.
 * A state-change event redraws with animation. A challenge start redraws without animation and
 * adds the new-challenge tooltip. The public disable methods differ only in the tooltip they show
 * once an active panel is disabled. _shownPercent holds the last bar value that was aimed at, and
 * the next bar move starts from it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.UI;
using Solrivex.Features.Challenges.Util;
using Solrivex.Machines;
using Solrivex.Machines.Slots;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.Challenge.UI
{
    /// <summary>
    /// Challenge panel of the open machine: shows the active task's goal, description and
    /// progress, the collect state once a reward is waiting, and the tooltips for a new challenge,
    /// its last minutes and an indicator that does not count on this machine or bet.
    /// </summary>
    public class ChallengePanelController : OperationControllerBase<GameOperation, ChallengePanel>, IChallengePanelController
    {
        private const int ProgressAnimDuration = 500;

        private readonly IChallengeManager _challengeManager;
        private readonly ITaskNavigator _taskNavigator;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IFlowCoordinator _flowCoordinator;

        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private ActionActivator _progressActivator;
        /// <summary>
        /// This is set to the target as soon as an animation starts. A later call therefore
        /// compares with, and animates from, that target even when the earlier animation was
        /// stopped halfway.
        /// </summary>
        private double _shownPercent;

        public ChallengePanelController(ChallengePanel view, GameOperation operation, IChallengeManager challengeManager,
            ITaskNavigator taskNavigator, ILobbyArenaHolder lobbyArenaHolder, IFlowCoordinator flowCoordinator) : base(view, operation)
        {
            _challengeManager = challengeManager;
            _taskNavigator = taskNavigator;
            _lobbyArenaHolder = lobbyArenaHolder;
            _flowCoordinator = flowCoordinator;
        }

        public ChallengePanel ChallengeView => View;

        /// <summary>
        /// False while the collect indicator plays its show animation.
        /// </summary>
        public bool WinAnimationCompleted => !View.IndicatorStates.StateMachine.AnyActiveState("indicator_showCollect");

        public bool ProgressAnimationActive { get; private set; }

        protected override void OnInitialize()
        {
            // The cast needs the operation's game view to be a BaseSlotGame, and any other view
            // throws here. IsSpinInProgress reads the state machine taken here.
            _gameStateMachine = ((BaseSlotGame)Operation.GameView).GetGameStateMachine();
            // One activator is reused for every bar animation, and OnStop stops it.
            _progressActivator = new ActionActivator(View.Game);

            SetupEventHandler(act => View.ChallengesBtnClicked += act, act => View.ChallengesBtnClicked -= act, ChallengesBtnClicked);
            SetupEventHandler(act => View.CollectBtnClicked += act, act => View.CollectBtnClicked -= act, CollectBtnClicked);
            SetupActionEventHandler<ChallengeState>(act => _challengeManager.ChallengeStateChanged += act,
                act => _challengeManager.ChallengeStateChanged -= act, OnChallengeStateChanged);
            SetupActionEventHandler(act => _challengeManager.ChallengeStarted += act,
                act => _challengeManager.ChallengeStarted -= act, OnChallengeStarted);
            SetupActionEventHandler<int>(act => _challengeManager.ChallengeEnding += act,
                act => _challengeManager.ChallengeEnding -= act, OnChallengeEnding);

            // The first drawing runs on the game's context without animation, so the bar jumps
            // straight to the current share.
            ContextMarshaller.Marshal(View.Game, () => ShowState(_challengeManager.GetChallengeState(), false));
        }

        protected override void OnStop()
        {
            _progressActivator?.Stop();
            base.OnStop();
        }

        /// <summary>
        /// The reel states between a spin's start and its stop.
        /// </summary>
        public bool IsSpinInProgress()
        {
            // With no state machine or root state, no spin is reported.
            var root = _gameStateMachine?.RootState;
            return root != null && (root.AnyActiveState("accelerate") ||
                                    root.AnyActiveState("makeRequest") ||
                                    root.AnyActiveState("waitAccelerationcomplete") ||
                                    root.AnyActiveState("VerifyBalance") ||
                                    root.AnyActiveState("waitRequest") ||
                                    root.AnyActiveState("stopping") ||
                                    root.AnyActiveState("immediatelyStop") ||
                                    root.AnyActiveState("stop"));
        }

        public void EnableIndicator()
        {
            // A panel that is already active is left alone, so its activation animation is not
            // replayed.
            if (View.IsActive)
            {
                return;
            }

            ContextMarshaller.Marshal(View.Game, () =>
            {
                View.HideDisableTooltip();
                View.ActivatePanelAnim();
            });
        }

        public void DisableIndicatorSmallBet(bool force)
        {
            // The tooltip is passed as a callback so that it runs only after DisablePanel and only
            // if the panel was active.
            DisableIndicator(force, () => View.ShowLessBetTooltip());
        }

        public void DisableIndicatorWrongSlot(bool force)
        {
            DisableIndicator(force, () =>
            {
                // Each step stops at the first null. Without a current task, a machine id or a
                // machine found in the lobby, the panel is disabled with no tooltip. Otherwise the
                // tooltip names the first machine of the task.
                var task = _challengeManager.GetChallengeState().CurrentTask;
                var machineId = task == null ? null : _taskNavigator.GetMachineIds(task)?.FirstOrDefault();
                var machine = machineId == null ? null : _lobbyArenaHolder.GetMachineById(machineId);
                if (machine != null)
                {
                    View.ShowWrongSlotTooltip(machine.Title);
                }
            });
        }

        public void DisableIndicatorWithoutReason(bool force)
        {
            DisableIndicator(force, null);
        }

        /// <summary>
        /// A panel showing a reward to collect keeps it. The reason tooltip shows only when the
        /// panel goes from active to disabled, unless forced.
        /// </summary>
        private void DisableIndicator(bool force, Action showReason)
        {
            // For example, an inactive panel with force false returns here. With force true it
            // runs DisablePanel, but wasActive is false, so no tooltip shows.
            if (View.IsChallengeWinExpanded || View.IsChallengeWinCollapsed || (!View.IsActive && !force))
            {
                return;
            }

            // IsActive is read before the marshalled call, so the tooltip depends on the state
            // when this method was called, not when the call runs.
            var wasActive = View.IsActive;
            ContextMarshaller.Marshal(View.Game, () =>
            {
                View.DisablePanel();
                if (wasActive)
                {
                    showReason?.Invoke();
                }
            });
        }

        private void OnChallengeStateChanged(ChallengeState state)
        {
            ContextMarshaller.MarshalAsync(View.Game, () => ShowState(state, true));
        }

        private void OnChallengeStarted()
        {
            ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                ShowState(_challengeManager.GetChallengeState(), false);
                View.ShowNewChallengeTooltip();
            });
        }

        private void OnChallengeEnding(int minutes)
        {
            // Values of 1 or less, zero and negatives included, all show the one-minute tooltip.
            if (minutes <= 1)
            {
                View.ShowEndOneMinuteTooltip();
            }
            else
            {
                View.ShowEndMinutesTooltip(minutes);
            }
        }

        /// <summary>
        /// No challenge empties the panel; a reward to collect shows the collect state; otherwise
        /// the goal reads like "3/10 Spin" and the bar moves to the task's share done.
        /// </summary>
        private void ShowState(ChallengeState state, bool animate)
        {
            // The panel is emptied when there is no state, the manager reports no challenge, or
            // there is neither a task nor a reward.
            if (state == null || state.NoChallenge || (state.CurrentTask == null && !state.RewardAvailable))
            {
                View.EmptyPanelSync(false);
                return;
            }

            if (state.RewardAvailable)
            {
                // Texts are cleared and the bar is filled at once. The animate flag then chooses
                // between the animated win state and the static one.
                View.SetChallengeGoalText("");
                View.SetChallengeGoalDescText("");
                SetProgress(1, false);
                if (animate)
                {
                    View.ShowWinAnimationStateSync(false);
                }
                else
                {
                    View.ShowWinStateSync(false);
                }
                return;
            }

            // Only an empty panel or an expanded win panel is reactivated. A disabled panel stays
            // disabled but still gets its texts and bar updated.
            if (View.IsChallengeEmpty || View.IsChallengeWinExpanded)
            {
                View.ActivatePanelSync(false);
            }

            var task = state.CurrentTask;
            View.SetChallengeGoalText(string.Format("{0}/{1} {2}", state.CurrentNumber.FormatCoinsShort2(),
                state.TotalNumber.FormatCoinsShort2(), task.GetShortDescription()));
            View.SetChallengeGoalDescText(task.Description ?? "");
            // A total of zero or less sets the bar to 0 instead of dividing.
            SetProgress(state.TotalNumber > 0 ? state.CurrentNumber / state.TotalNumber : 0, animate);
        }

        /// <summary>
        /// Moves the bar forward over 500 ms; a bar going back, or one shown without animation,
        /// is set at once.
        /// </summary>
        private void SetProgress(double percent, bool animate)
        {
            // A running animation is stopped first so that two animations never write the bar at
            // once.
            _progressActivator.Stop();
            // For example, with 0.5 shown, a new 0.3 is set at once, and a new 0.8 with animate on
            // moves from 0.5 to 0.8.
            if (!animate || percent <= _shownPercent)
            {
                ProgressAnimationActive = false;
                _shownPercent = percent;
                View.SetProgress((float)percent);
                return;
            }

            // This interpolates linearly from the shown value to the target over
            // ProgressAnimDuration. Each step is pushed to the bar through ValueChange.
            var progress = new InterpolateIntervalAction<float>
            {
                StartValue = (float)_shownPercent,
                EndValue = (float)percent,
                Duration = ProgressAnimDuration,
                InterpolateFunction = (start, end, amount) => start + ((end - start) * amount)
            };
            progress.ValueChange += value => View.SetProgress(value);
            _shownPercent = percent;
            ProgressAnimationActive = true;
            // The trailing action clears ProgressAnimationActive only when the bar reaches its
            // end. If the activator is stopped earlier, the flag stays true until the next
            // SetProgress call resets it.
            _progressActivator.Action = new SequenceIntervalAction(progress, new FuncIntervalAction(() => ProgressAnimationActive = false));
            _progressActivator.Start();
        }

        private Task ChallengesBtnClicked()
        {
            return _flowCoordinator.RefreshAndShowChallenges(true);
        }

        /// <summary>
        /// Rewards the finished task, then the whole challenge once every task is done, and shows
        /// the state that follows.
        /// </summary>
        private async Task CollectBtnClicked()
        {
            // The spinning section covers the rewards, the config refresh and the final redraw,
            // and it is disposed even when an operation throws.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                // The task reward runs first, so the challenge check below sees the task as done.
                // The collect button's centre is passed to the reward operation.
                await Operation.Context.StartOperation<RewardActiveTaskSafeOperation>(View.CollectBtn.GetNodeCenter()).ConfigureAwait(false);

                // Without a valid config, the challenge info counts as null and the challenge
                // reward is skipped.
                var challenge = _challengeManager.IsConfigValid ? _challengeManager.Config?.Info : null;
                if (challenge != null && challenge.IsCompleted() && !challenge.Rewarded)
                {
                    await Operation.Context.StartOperation<RewardChallengeOperation>().ConfigureAwait(false);
                    // The config is refreshed only after a challenge reward and only when the
                    // manager reports more challenges.
                    if (_challengeManager.HasMoreChallenges)
                    {
                        await _challengeManager.RefreshChallengeConfig(true).ConfigureAwait(false);
                    }
                }

                // The awaits above use ConfigureAwait(false) and may resume off the game's
                // context, so the redraw is marshalled back onto it.
                ContextMarshaller.Marshal(View.Game, () => ShowState(_challengeManager.GetChallengeState(), false));
            }
        }
    }
}
