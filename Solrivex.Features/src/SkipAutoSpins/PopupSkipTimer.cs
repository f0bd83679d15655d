/*
 * Runs a popup's auto-close countdown while auto spin is active. On each Updated tick of the view
 * timer, it moves the progress button from 0 toward 1 over the configured duration. Once the
 * deadline passes, it raises TimerIsOver a single time and unsubscribes. The deadline is fixed at
 * construction, so time keeps running even on ticks skipped while auto spin is off. Dispose clears
 * the event's subscribers and detaches the tick handler.
 */
using MetroLog;
using System;

namespace Solrivex.Features.SkipAutoSpins
{
    public class PopupSkipTimer : IPopupSkipTimer, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupSkipTimer>();
        private readonly IPopupViewTimer _popupViewTimer;
        private readonly int _durationAppearingPopupBeforeAutoCloseInMs;
        private readonly IAutoSpinDetermine _autoSpinDetermine;
        private readonly DateTime? _operationIsExpiredDateTime;

        private bool _timeIsOver;

        public PopupSkipTimer(IPopupViewTimer popupViewTimer, int durationAppearingPopupBeforeAutoCloseInMs, IAutoSpinDetermine autoSpinDetermine)
        {
            _popupViewTimer = popupViewTimer;
            _durationAppearingPopupBeforeAutoCloseInMs = durationAppearingPopupBeforeAutoCloseInMs;
            _autoSpinDetermine = autoSpinDetermine;

            // The deadline is counted from construction, not from the first tick.
            _operationIsExpiredDateTime = DateTime.Now.AddMilliseconds(_durationAppearingPopupBeforeAutoCloseInMs);
            _popupViewTimer.Updated += OnUpdated;
        }

        private void OnUpdated()
        {
            if (_timeIsOver) return;
            if (_operationIsExpiredDateTime == null) return;
            // With auto spin off, neither progress nor expiry happen. Expiry can still fire on a
            // later tick once auto spin resumes after the deadline.
            if (_autoSpinDetermine.IsAutoSpin() == false) return;
            var current = DateTime.Now;

            if (_operationIsExpiredDateTime >= current)
            {
                var duration = _operationIsExpiredDateTime - current;
                var totalMilliseconds = duration.Value.TotalMilliseconds;

                // Progress is the elapsed fraction. For example, with a duration of 5000 ms and
                // 2000 ms left, progress is 1 − 2000/5000 = 0.6.
                var progress = 1f - (float) (totalMilliseconds / _durationAppearingPopupBeforeAutoCloseInMs);
                _popupViewTimer.ProgressButton.Numeric.Value = progress;
            }
            else
            {
                // The flag is set and the handler removed before invoking, so the event fires at
                // most once.
                _timeIsOver = true;
                _popupViewTimer.Updated -= OnUpdated;
                TimerIsOver?.Invoke();
                Log.Info("TimerIsOver was executed");
            }
        }

        public event Action TimerIsOver;

        public void Dispose()
        {
            // Dropping all subscribers means no later invoke reaches them, even if an Updated tick
            // is still in flight.
            TimerIsOver = null;
            _popupViewTimer.Updated -= OnUpdated;
        }
    }
}
