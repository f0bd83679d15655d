/*
 * Wraps a GameTimer so that a supplied async handler runs on each tick, except while the app is
 * paused or a relogin is in progress. Setup must be called once before Start or StartIfNot. Setup
 * registers with the relogin and app-resume services, and Dispose unregisters from both. An
 * interlocked flag keeps ticks from overlapping, so a tick that arrives while the previous handler
 * is still being awaited is dropped rather than queued. On app resume the handler runs once
 * directly and the pause flag is then cleared. After Dispose, the timer and handler are gone and
 * Start returns without doing anything.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Pulse;

namespace Solrivex.Features.Common
{
    public class AppPauseResumeAwareTimer : IAppResumeListener, IReloginListener, IDisposable
    {
        private readonly IAppResumeWatcher _appResumeWatcher;
        private readonly IReloginNotificationService _reloginNotificationService;
        private readonly object _syncLock = new object();

        public bool IsRunning { get; private set; } = false;
        
        private GameTimer _timer;
        private Func<Task> _handler;
        private bool _paused;
        /// <summary>
        /// Holds 0 or 1 and is switched only through Interlocked.Exchange, so it acts as a
        /// non-reentrancy gate for OnTimerElapsed.
        /// </summary>
        private int _executing;
        private bool _isDisposed = false;

        public AppPauseResumeAwareTimer(IAppResumeWatcher appResumeWatcher, IReloginNotificationService reloginNotificationService)
        {
            _appResumeWatcher = appResumeWatcher;
            _reloginNotificationService = reloginNotificationService;
        }

        public void Setup(float firstInterval, float interval, Func<Task> handler, bool startImmediately = true)
        {
            lock (_syncLock)
            {
                _reloginNotificationService.RegisterListener(this);
                if (!(_timer is null))
                {
                    throw new InvalidOperationException("Timer was already set up");
                }

                _timer = new GameTimer(firstInterval, interval);
                if (!startImmediately)
                {
                    // Stopping right after construction leaves the timer idle until Start or
                    // StartIfNot is called.
                    _timer.Stop();
                }

                _timer.Elapsed += OnTimerElapsed;
                _handler = handler;
                
                _appResumeWatcher.RegisterListener(this);
            }
        }

        public bool IsInitialized
        {
            get
            {
                lock (_syncLock)
                {
                    return !(_timer is null);
                }
            }
        }

        private async void OnTimerElapsed()
        {
            // Exchange writes 1 and returns the previous value, so only the caller that saw 0 runs
            // the handler; concurrent ticks see 1 and return immediately.
            if (Interlocked.Exchange(ref _executing, 1) == 0)
            {
                try
                {
                    // The pause check happens after taking the gate, and the finally block below
                    // still releases it.
                    if (_paused)
                        return;

                    await _handler.Invoke().ConfigureAwait(false);
                }
                finally
                {
                    // Reset in finally so that a throwing handler or a paused tick does not leave
                    // the gate shut for good.
                    _executing = 0;
                }
            }
        }

        public void StartIfNot()
        {
            lock (_syncLock)
            {
                // The lock is a Monitor, which is reentrant, so Start can take the same lock again
                // inside it.
                if (IsRunning) return;
                Start();
            }
        }

        public void Start()
        {
            lock (_syncLock)
            {
                if (_isDisposed)
                {
                    return;
                }

                // Throws when Setup was never called, unless the timer has been disposed.
                CheckTimerSetup();
                IsRunning = true;

                _timer?.Start();
            }
        }

        private void CheckTimerSetup()
        {
            if(!_isDisposed && _timer is null)
                throw new InvalidOperationException("Timer wasn't set up");
        }

        public void Stop()
        {
            lock (_syncLock)
            {
                _timer?.Stop();
            }

            IsRunning = false;
        }

        public void OnPaused()
        {
            _paused = true;
        }

        public void OnPauseCancelled()
        {
            _paused = false;
        }

        public async Task OnAppResume()
        {
            // The handler is copied to a local so that a concurrent Dispose nulling _handler
            // cannot cause a null call between the check and the invoke.
            var handler = _handler;
            if (handler == null)
                return;

            await handler.Invoke().ConfigureAwait(false);
            // The pause is cleared only after the handler completes; if the handler throws,
            // _paused stays true.
            _paused = false;
        }

        public void Dispose()
        {
            lock (_syncLock)
            {
                _reloginNotificationService.UnregisterListener(this);
                _isDisposed = true;

                if (_timer != null)
                {
                    _timer.Elapsed -= OnTimerElapsed;
                    // Stop takes _syncLock again, which works because the lock is reentrant.
                    Stop();
                    _timer = null;
                    _handler = null;

                    _appResumeWatcher.UnregisterListener(this);
                }
            }
        }

        /// <summary>
        /// Relogin shares the _paused flag with app pause, so whichever of OnPauseCancelled,
        /// OnAppResume or OnReloginCompleted runs first unpauses ticks.
        /// </summary>
        public void OnReloginStarted()
        {
            _paused = true;
        }

        public void OnReloginCompleted()
        {
            _paused = false;
        }
    }
}
