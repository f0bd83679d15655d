/*
 * Drives the spin contest panel in a slot. Manager progress and end events, and the initial draw,
 * go through UpdateView on the game context. UpdateView hides the panel when the contest is
 * unavailable, and otherwise writes the goal, prize and bar and sets the collect state.
 * ProgressReceived moves the bar from the spin's own numbers and announces the moment the goal is
 * crossed. OnUpdate runs every frame for the countdown and for the swap between timer and prize,
 * whose phase start is stored on the manager. A panel tap collects through the manager when
 * collection is allowed, and _collecting keeps a second tap out until the reward is applied.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;

using Solrivex.FeaturePlugins.SpinRoyale.ClientEvents;
using Solrivex.FeaturePlugins.SpinRoyale.Services;
using Solrivex.Machines;
using MetroLog;
using Pulse;

namespace Solrivex.FeaturePlugins.SpinRoyale.Slots
{
    /// <summary>
    /// The spin contest panel in the slot: progress toward the goal, the prize and the countdown,
    /// which alternate on the timer side, and the collect button once the goal is reached.
    /// </summary>
    public class SpinRoyaleSlotPanelController : OperationControllerBase<GameOperation, SpinRoyaleSlotPanel>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SpinRoyaleSlotPanelController>();

        private readonly ISpinRoyaleManager _featureManager;
        private readonly ISpinRoyaleClientEvents _featureClientEvents;
        private readonly IAppState _appState;
        private readonly IUserInfoHolder _userInfoHolder;

        private bool _canBeCollected;
        private bool _collecting;
        private bool _coinsShown;

        public SpinRoyaleSlotPanelController(SpinRoyaleSlotPanel view, GameOperation operation,
            ISpinRoyaleManager featureManager, ISpinRoyaleClientEvents featureClientEvents,
            IAppState appState, IUserInfoHolder userInfoHolder)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _appState = appState;
            _userInfoHolder = userInfoHolder;
        }

        protected override async Task OnInitializeAsync()
        {
            // ConfigureAwait(false) may resume off the game thread, which is why the first draw
            // below is marshalled to it.
            await base.OnInitializeAsync().ConfigureAwait(false);

            SetupEventHandler(act => View.panelBtnClicked += act, act => View.panelBtnClicked -= act, OnPanelClicked);
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, OnProgressUpdate);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, OnProgressUpdate);
            SetupActionEventHandler<SpinRoyaleProgressEventArgs>(act => _featureManager.ProgressReceived += act, act => _featureManager.ProgressReceived -= act, OnProgressReceived);

            // Subscribed by hand, so OnStop removes it.
            View.OnUpdate += OnUpdate;
            // Drawn static so the panel opens directly in its current collect state, even when
            // that state equals the default false held in _canBeCollected.
            ContextMarshaller.Marshal(View.Game, () => UpdateView(true));
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.OnUpdate -= OnUpdate;
        }

        private bool IsAvailable
        {
            get
            {
                var state = _featureManager.State;
                // The contest is unavailable when the feature is disabled, there is no state, or
                // no time is left.
                if (!_featureManager.Enabled || state == null || _featureManager.TimeToEnd.TotalSeconds <= 0)
                    return false;

                // An empty or missing list leaves the contest open on every machine.
                var machineId = _appState.ActiveMachine?.Id;
                // A machine id that is missing or is not an integer also passes; for example, with
                // allowed ids 5 and 7, machine "7" passes and "9" fails.
                return state.AllowedMachineIds == null || state.AllowedMachineIds.Count == 0 ||
                       !int.TryParse(machineId, out var id) || state.AllowedMachineIds.Contains(id);

            }
        }

        /// <summary>
        /// Example: goal 1000, progress 1000 and not yet rewarded gives true; once Rewarded is true
        /// it gives false and the button is disabled. A goal of zero or none is never reached.
        /// </summary>
        private static bool IsGoalReached(Solrivex.Network.Api.Spinroyal.Dto.SpinRoyalDto state) =>
            state.Rewarded != true && (state.TotalGoal ?? 0) > 0 && (state.Progress ?? 0) >= state.TotalGoal;

        private void OnProgressUpdate()
        {
            ContextMarshaller.Marshal(View.Game, () => UpdateView(false));
        }

        /// <summary>
        /// Runs on the game context; isStatic jumps to the collect state without its transition.
        /// </summary>
        private void UpdateView(bool isStatic)
        {
            if (!IsAvailable)
            {
                View.Modes_modes_hide_Sync(false);
                return;
            }

            var state = _featureManager.State;
            View.Modes_modes_show_Sync(false);
            View.indicatorTypeStates_type_game_Sync(false);
            View.ChallengeGoal.Text = NumberFormatter.FormatCoinsShort2RoundDown(state.TotalGoal ?? 0);
            View.CoinsText.Text = NumberFormatter.FormatCoinsShort2RoundDown(state.TotalPrize ?? 0);
            SetProgress(state.Progress ?? 0, state.TotalGoal ?? 0);
            SetCollectState(IsGoalReached(state), isStatic);
        }

        private void SetProgress(double progress, double goal)
        {
            // Clamped at 1, so progress 1500 of 1000 fills the bar fully; a zero goal leaves it
            // empty.
            View.IndicatorProgress.Numeric.Value = goal > 0 ? (float)Math.Min(1d, progress / goal) : 0f;
        }

        private void SetCollectState(bool canBeCollected, bool isStatic)
        {
            // An unchanged state is skipped on animated updates, so the transition is not replayed
            // on every progress event; a static call always reapplies.
            if (canBeCollected == _canBeCollected && !isStatic)
                return;

            _canBeCollected = canBeCollected;
            View.PanelBtn.IsTouchable = canBeCollected;
            if (isStatic)
            {
                View.ChangeCollectStateStatic(canBeCollected);
            }
            else
            {
                // The transition runs unawaited, and a failure is written to Log.
                TaskEx.FireAndForget(View.ChangeCollectState(canBeCollected), Log);
            }
        }

        private void OnProgressReceived(SpinRoyaleProgressEventArgs args)
        {
            ContextMarshaller.Marshal(View.Game, () =>
            {
                if (!IsAvailable)
                    return;

                // Uses the numbers in the event rather than the manager state.
                SetProgress(args.CurrentProgress, args.Goal);
                View.partAnimStates_anim_on_Sync(false);
                // The tooltip tells once that the goal has just been reached by this spin.
                var reached = args.Goal > 0 && args.PreviousProgress < args.Goal && args.CurrentProgress >= args.Goal;
                // Example: previous 900, current 1100, goal 1000 crosses the goal and shows the
                // tooltip; a later spin starting from 1100 does not.
                if (reached)
                {
                    SetCollectState(true, false);
                    View.ShowTooltip(SpinRoyaleConstants.TooltipTypes.YouDidIt, null);
                }
            });
        }

        /// <summary>
        /// Every frame: counts down, and on the timer side shows the time left for
        /// TimerDurationMilliseconds, then the prize for TimerCoinsDurationMilliseconds.
        /// </summary>
        private void OnUpdate()
        {
            if (!IsAvailable)
                return;

            var timeToEnd = _featureManager.TimeToEnd;
            View.TimerText.Text = TimeUtils.FormatFeatureTimer(timeToEnd, "");
            // Both sides of the timer carry the same countdown text.
            View.CoinsTimerText.Text = View.TimerText.Text;

            var now = DateTime.Now;
            // TimerShownLastTime is read and written on the manager, not held here; if it is
            // already older than the timer duration, the first frame swaps at once.
            var shownFor = (now - _featureManager.TimerShownLastTime).TotalMilliseconds;
            // Example with a timer duration of 5000 and a coins duration of 3000: the countdown
            // shows for just over 5 s, then the prize for just over 3 s, and each swap restarts
            // the stamp.
            if (!_coinsShown && shownFor > _featureManager.TimerDurationMilliseconds)
            {
                _coinsShown = true;
                _featureManager.TimerShownLastTime = now;
                View.timerStates_timer_to_coins_Sync(false);
            }
            else if (_coinsShown && shownFor > _featureManager.TimerCoinsDurationMilliseconds)
            {
                _coinsShown = false;
                _featureManager.TimerShownLastTime = now;
                // With under one day left, the swap back uses the last-day look; for example, 0.5
                // days sends last_day_timer and 2 days sends coins_to_timer.
                View.TimerStates.SendEventIfNeeded(timeToEnd.TotalDays < 1 ? "last_day_timer" : "coins_to_timer");
            }
        }

        private async Task OnPanelClicked()
        {
            // The tap is reported before the checks, so taps that collect nothing are counted too.
            _featureClientEvents.IndicatorEvent(SpinRoyalePanelEventValue.Clicked);
            if (!_canBeCollected || _collecting)
                return;

            // Set before the first await, so a tap during collection returns at the check above.
            _collecting = true;
            try
            {
                View.HideTooltip(SpinRoyaleConstants.TooltipTypes.YouDidIt);
                var reward = await _featureManager.CollectReward().ConfigureAwait(false);
                // User info is applied only when the reply carries an updated user.
                if (reward?.UpdatedUser?.User != null)
                {
                    await _userInfoHolder.UpdateUserInfoSafe(reward.UpdatedUser.User).ConfigureAwait(false);
                }

                // Redrawn with its transition from the manager's state after the collect.
                ContextMarshaller.Marshal(View.Game, () => UpdateView(false));
            }
            finally
            {
                // Cleared in finally, so a failed collect still allows another tap.
                _collecting = false;
            }
        }
    }
}
