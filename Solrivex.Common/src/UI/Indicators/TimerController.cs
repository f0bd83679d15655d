/*
 * Drives a countdown display: each Update call writes the formatted remaining time and sets the
 * timer's visual state to a last-day look once fewer than the configured minutes remain. It also
 * alternates a panel between a timer view and a button view. TimerState records which view is
 * shown and the remaining time at which the next switch is due. TimerController replaces that
 * state object on every switch rather than changing it.
 */
using System;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Common.UI.Indicators
{
    public class TimerController
    {
        private readonly double _flashingTimerMinutes;

        private readonly double _hideTimerIndicatorSeconds;
        private readonly double _showTimerIndicatorSeconds;

        private readonly Node _timerPanelStates;
        private readonly Node _timerStates;
        private readonly BitmapTextNode _timerText;

        private TimerState _timerState;

        public TimerController(
            double flashingTimerMinutes,
            double showTimerIndicatorSeconds,
            double hideTimerIndicatorSeconds,
            BitmapTextNode timerText,
            Node timerStates,
            Node timerPanelStates)
        {
            _flashingTimerMinutes = flashingTimerMinutes;
            _showTimerIndicatorSeconds = showTimerIndicatorSeconds;
            _hideTimerIndicatorSeconds = hideTimerIndicatorSeconds;
            _timerText = timerText;
            _timerStates = timerStates;
            _timerPanelStates = timerPanelStates;
        }

        public void Update(TimeSpan timeToEnd, bool canPlay)
        {
            _timerText.Text = TimeUtils.FormatTimerForNewFeatures(timeToEnd);
            _timerStates.SendEventIfNeeded(timeToEnd.TotalMinutes < _flashingTimerMinutes ? "last_day_timer" : "default_timer");

            if (_timerState == null)
            {
                // The first call always starts in the timer view, whatever canPlay is.
                _timerState = new TimerState(GetNextSwitchTimeSpan(timeToEnd, true), true);
                _timerPanelStates.SendEventIfNeeded("panel_timer");
            }
            else if (canPlay)
            {
                // Remaining time counts down, so the switch fires once timeToEnd reaches or passes
                // the stored target; e.g. first seen at 600 s with 10 show-seconds, the panel
                // flips at 590 s or below.
                if ((timeToEnd - _timerState.TimeSpan).TotalSeconds <= 0)
                {
                    var eventToSend = _timerState.IsInTimerState ? "panel_timer_to_btn" : "panel_btn_to_timer";
                    _timerPanelStates.SendEventIfNeeded(eventToSend);
                    var isInTimerState = !_timerState.IsInTimerState;
                    _timerState = new TimerState(GetNextSwitchTimeSpan(timeToEnd, isInTimerState), isInTimerState);
                }
            }
            else if (!_timerState.IsInTimerState)
            {
                // When play is not possible the panel is forced back to the timer view; if it is
                // already there the old target is kept, so a target that has passed flips on the
                // first update after canPlay turns true.
                _timerState = new TimerState(GetNextSwitchTimeSpan(timeToEnd, true), true);
                _timerPanelStates.SendEventIfNeeded("panel_timer");
            }
        }

        /// <summary>
        /// Subtracts the show duration when entering the timer view, or the hide duration when
        /// entering the button view, giving the remaining time at which to leave that view.
        /// </summary>
        private TimeSpan GetNextSwitchTimeSpan(TimeSpan timeSpan, bool isInTimerState)
        {
            var seconds = isInTimerState ? _showTimerIndicatorSeconds : _hideTimerIndicatorSeconds;
            var timeToEnd = timeSpan.Add(TimeSpan.FromSeconds(-seconds));

            return timeToEnd;
        }
    }

    /// <summary>
    /// Immutable pair of the current panel view and the remaining time at which to leave it.
    /// </summary>
    public class TimerState
    {
        public TimerState(TimeSpan timeSpan, bool isInTimerState)
        {
            TimeSpan = timeSpan;
            IsInTimerState = isInTimerState;
        }

        public TimeSpan TimeSpan { get; }
        public bool IsInTimerState { get; }
    }
}
