/*
 * Drives the level-up challenge panel. Each frame through the view's update event, and on each
 * ChallengeTriggered from the manager, it recomputes whether the panel is hidden, then updates the
 * timer, levels-left text and tooltips. The manager's OneLevelLeft and HalfGoalProgress events and
 * a panel click show their own tooltips. Each tooltip schedules its own close after ToastDuration
 * milliseconds. The four handlers attached directly in OnInitialize are detached in OnStop.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.LevelUpChallenge.Services;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeSubController : OperationControllerBase<IOperation, Node>
    {
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// Set only when the time-end tooltip opens and cleared when any tooltip closes. While set,
        /// it keeps the panel visible and stops the time-end tooltip from reopening.
        /// </summary>
        private bool _tooltipShown = false;
        /// <summary>
        /// The time-left toast fires while TimeToEnd is at most this value and above
        /// _toastNMillisecondsLeftMin.
        /// </summary>
        private int _toastNMillisecondsLeft;
        private int _toastNMillisecondsLeftMin;
        /// <summary>
        /// Static, so it is shared by all instances and outlives a single controller. It is reset
        /// only when the time-end tooltip appears.
        /// </summary>
        private static bool _timeLeftTooltipShown = false;

        public LevelUpChallengeView Panel => (LevelUpChallengeView)View;

        /// <summary>
        /// Read from client properties on every use; 3000 ms when absent.
        /// </summary>
        private int ToastDuration =>
            _clientProperties.Get("features.levelUpChallenge.indicatorToastDuration", 3000);

        private int ToastNMinutesLeft =>
            _clientProperties.Get("features.levelUpChallenge.indicatorToastMinutesLeft", 5);

        public LevelUpChallengeSubController(
            Node view,
            IOperation operation,
            ILevelUpChallengeManager levelUpChallengeManager,
            IClientProperties clientProperties)
            : base(view, operation)
        {
            _levelUpChallengeManager = levelUpChallengeManager;
            _clientProperties = clientProperties;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // In milliseconds: with the default of 5 minutes it is 5 *
            // 1000 * 60 = 300000.
            _toastNMillisecondsLeft = ToastNMinutesLeft * 1000 * 60;
            // The window is therefore 5 seconds wide; with the default it is (295000, 300000] ms.
            _toastNMillisecondsLeftMin = _toastNMillisecondsLeft - 5000;

            SetupEventHandler(
                act => Panel.lvlUpChallengeBtnClicked += act,
                act => Panel.lvlUpChallengeBtnClicked -= act,
                () => Clicked());

            Panel.OnUpdate += OnUpdate;
            _levelUpChallengeManager.ChallengeTriggered += OnUpdate;
            _levelUpChallengeManager.OneLevelLeft += OnOneLevelLeft;
            _levelUpChallengeManager.HalfGoalProgress += OnHalfGoalProgress;
        }

        private void OnHalfGoalProgress()
        {
            // The goal is shown with plain ToString here, while Clicked formats it through
            // NumberFormatter.
            if (_levelUpChallengeManager.State != null) Panel.LevelTxt.Text = _levelUpChallengeManager.State.Goal.GetValueOrDefault().ToString();

            Panel.tooltip_tooltip_half_goal();
            Panel.tooltipStates_show_tooltip();
            // Not awaited: the handler returns at once and the tooltip closes later.
            CloseTooltipAfterDelay().ConfigureAwait(false);
        }

        private void OnOneLevelLeft()
        {
            if (_levelUpChallengeManager.State != null) Panel.LevelTxt.Text = _levelUpChallengeManager.State.Goal.GetValueOrDefault().ToString();

            Panel.tooltip_tooltip_one_level();
            Panel.tooltipStates_show_tooltip();
            CloseTooltipAfterDelay().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            base.OnStop();
            Panel.OnUpdate -= OnUpdate;
            _levelUpChallengeManager.ChallengeTriggered -= OnUpdate;
            _levelUpChallengeManager.OneLevelLeft -= OnOneLevelLeft;
            _levelUpChallengeManager.HalfGoalProgress -= OnHalfGoalProgress;
        }

        /// <summary>
        /// The panel is visible only when the feature is enabled, a state exists or a tooltip is
        /// up, and the state is not completed unless a tooltip is up. Even then, completed local
        /// progress hides it unless a tooltip is up. For example, with the feature enabled, an
        /// uncompleted state, completed progress and no tooltip, the panel is hidden; with
        /// _tooltipShown true it is visible.
        /// </summary>
        private void OnUpdate()
        {
            var state = _levelUpChallengeManager.State;

            var progress = _levelUpChallengeManager.Progress;

            var hidden = !(_levelUpChallengeManager.Enabled &&
                           (_levelUpChallengeManager.State != null || _tooltipShown) &&
                           (state == null || !state.Completed.GetValueOrDefault() || _tooltipShown)) ||
                         progress != null && progress.Completed.GetValueOrDefault() && !_tooltipShown;

            // The tooltip is emptied only on the shown-to-hidden transition, not on every hidden
            // frame.
            if (!Panel.Hidden && hidden)
            {
                Panel.tooltipStates_empty_tooltip();
            }

            Panel.Hidden = hidden;
            ProcessTimerUpdate();
        }

        /// <summary>
        /// Runs every frame through OnUpdate, so each branch below guards against repeating itself.
        /// </summary>
        private void ProcessTimerUpdate()
        {
            var state = _levelUpChallengeManager.State;

            if (View.Hidden || state == null)
            {
                return;
            }

            // Time-left toast for an uncompleted challenge. With the default 5 minutes, TimeToEnd
            // of 298000 ms qualifies and 294000 does not. The static flag stops it from firing
            // again on every frame within the window.
            if (!_timeLeftTooltipShown && (!state.Completed.HasValue || !state.Completed.GetValueOrDefault()) &&
                _levelUpChallengeManager.TimeToEnd.TotalMilliseconds <= _toastNMillisecondsLeft &&
                _levelUpChallengeManager.TimeToEnd.TotalMilliseconds > _toastNMillisecondsLeftMin)
            {
                _timeLeftTooltipShown = true;
                Panel.tooltip_tooltip_time_left();
                Panel.tooltipStates_show_tooltip();
                Panel.TimerMinutesTxt.Text = ToastNMinutesLeft.ToString();
                CloseTooltipAfterDelay().ConfigureAwait(false);
            }

            // When time runs out on an uncompleted challenge, it shows the time-end tooltip,
            // re-arms the time-left toast and starts a Refresh that is not awaited. _tooltipShown
            // keeps the panel visible and blocks this branch until the tooltip closes.
            if (_levelUpChallengeManager.TimeToEnd.TotalMilliseconds <= 0 &&
                !state.Completed.GetValueOrDefault() &&
                !_tooltipShown)
            {
                _timeLeftTooltipShown = false;
                _tooltipShown = true;
                Panel.tooltip_tooltip_time_end();
                Panel.tooltipStates_show_tooltip();
                CloseTooltipAfterDelay().ConfigureAwait(false);
                _levelUpChallengeManager.Refresh().ConfigureAwait(false);
            }

            // Texts update only while time remains; after expiry they keep their last values.
            if (_levelUpChallengeManager.TimeToEnd.TotalMilliseconds > 0)
            {
                if (_levelUpChallengeManager.State != null)
                {
                    Panel.MergeTimerTesttimerTxt.Text = FormatTimeToEnd();
                    Panel.TooltiptimerTxt.Text = FormatTimeToEnd();
                }

                if (_levelUpChallengeManager.State != null)
                {
                    // Levels left is Goal minus Progress, each 0 when missing; for example, goal
                    // 10 and progress 7 give 3. UpdateProgress keeps State.Progress current
                    // between fetches.
                    var levelsLeft = state.Goal.GetValueOrDefault() - state.Progress.GetValueOrDefault();
                    Panel.LevelsTxt.Text = levelsLeft.ToString();

                    if (levelsLeft == 0)
                    {
                        // Each transition is requested only when its state is not already active,
                        // so the per-frame call does not request it again.
                        if (!NodeExtensions.AnyActiveState(Panel.ContentType.StateMachine, "goal_reached_txt"))
                        {
                            Panel.contentType_goal_reached_txt();
                        }
                    }
                    else
                    {
                        if (!NodeExtensions.AnyActiveState(Panel.ContentType.StateMachine, "timer_to_left_cycle"))
                        {
                            Panel.contentType_timer_to_left_cycle();
                        }
                    }
                }
            }
        }

        private async Task Clicked()
        {
            // A click shows the goal tooltip only when a state exists and no tooltip is in
            // show_tooltip.
            if (_levelUpChallengeManager.State != null && !NodeExtensions.AnyActiveState(Panel.TooltipStates.StateMachine, "show_tooltip"))
            {
                Panel.LevelTxt.Text = NumberFormatter.Format(_levelUpChallengeManager.State.Goal.GetValueOrDefault(), 2);
                Panel.tooltip_tooltip_timer_level();
                Panel.tooltipStates_show_tooltip();
                CloseTooltipAfterDelay().ConfigureAwait(false);
            }
        }

        private string FormatTimeToEnd()
        {
            var result = "";
            var timeToEnd = _levelUpChallengeManager.TimeToEnd;
            // Negative remaining time is clamped to zero before formatting.
            if (timeToEnd.TotalMilliseconds < 0)
            {
                timeToEnd = TimeSpan.Zero;
            }

            result = TimeUtils.FormatFeatureTimer(timeToEnd, "");

            return result;
        }

        /// <summary>
        /// Hides whatever tooltip is shown when the delay ends, even if another tooltip opened in
        /// the meantime. The await keeps the captured context, so the panel is touched back on the
        /// caller's context when one exists.
        /// </summary>
        private async Task CloseTooltipAfterDelay()
        {
            await Task.Delay(ToastDuration);
            Panel.tooltipStates_hide_tooltip();
            _tooltipShown = false;
        }
    }
}
